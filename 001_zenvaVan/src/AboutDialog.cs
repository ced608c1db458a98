/*
 * Lists stored records in a grid, filtered by a date range and optional search text, and lets the
 * user delete the selected record through a batched write. showRow builds the query from
 * StringLookup.alk fragments and binds parameters through dataAccess. It then copies each result
 * row into the local inwardTable and binds that table to gridControl1. btnDelete_Click reads the
 * selected grid row, may stop on a recordGateway check, and asks for confirmation. It then queues
 * commands into a RecordWriter, commits them and calls showRow again on success. The grid editing
 * handlers share the newRowStarted flag: InitNewRow sets it, ValidatingEditor needs it before
 * accepting an id, and ValidateRow clears it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class AboutDialog : XtraForm
{
    /// <summary>
    /// All three database helpers below are built on ConnectionSettings.MainConnectionString, so
    /// they work against the same store.
    /// </summary>
    private DataAccess dataAccess;
    private AllocationEngine allocationEngine;
    private ConfigReader configReader;
    private RecordGateway recordGateway;
    private PermissionChecker permissionChecker;
    private ReferenceUpdater2 referenceUpdater;
    /// <summary>
    /// Grid data source, rebuilt by CreateInwardTable. Its column names must match the FieldName of
    /// each grid column and the keys read in btnDelete_Click.
    /// </summary>
    private DataTable inwardTable;
    private DocumentContext documentContext = new DocumentContext();

    /// <summary>
    /// Table name passed both to the load call in showRow and to the Delete batch in
    /// btnDelete_Click.
    /// </summary>
    string tableName = "suppliers";
    /// <summary>
    /// Site prefix passed to ReferenceUpdater2 and to every recordGateway call made during a
    /// delete.
    /// </summary>
    string sitePrefix = "ZENVAVAN";

    /// <summary>
    /// True between gridView1_InitNewRow starting a new item row and gridView1_ValidateRow
    /// finishing it. gridView1_ValidatingEditor rejects any id typed while it is false.
    /// </summary>
    bool newRowStarted;

    private IContainer components;
    private PanelControl panelButtons;
    private Panel panelRight;
    private SimpleButton btnClose;
    private GridControl gridControl1;
    private GridView gridView1;
    private GridView gridView2;
    private GridColumn col_InwardNo;
    private GridColumn col_Remark;
    private GridColumn col_PurSeqNo;
    private SimpleButton btnDelete;
    private GridColumn col_InvoiceNo;
    private GridColumn col_InwStatus;
    private System.Windows.Forms.Timer timer1;
    private GridColumn col_SupCode;
    private Panel panelBottom;
    private Panel panelTop;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private GridColumn col_BillDiscAmt;
    private GridColumn col_TotDiscAmt;
    private GridColumn col_NettAmt;
    private GridColumn col_CloseBal;
    private GridColumn col_RefNo;
    private RepositoryItemTextEdit repositoryItemTextEdit2;
    private DateEdit dateFrom;
    private GridColumn col_TotAmt;
    private GridColumn col_TotTaxAmt;
    private GridColumn col_GoDiscAmt;
    private GridColumn col_RecordBy;
    private GridColumn col_RoundAmt;
    private GridColumn col_PurDate;
    private GridColumn col_SupName;
    private LabelControl lblTo;
    private DateEdit dateTo;
    private SimpleButton btnClear;
    private SimpleButton btnSearch;
    private GridColumn col_SmartCardNo;
    private TextEdit txtSearch;
    private Label lblSearch;
    private Label lblDate;
    private GridColumn col_RecordByHidden;

    public AboutDialog()
    {
        InitializeComponent();

        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();

        permissionChecker = new PermissionChecker();
        referenceUpdater = new ReferenceUpdater2(sitePrefix);


        // InitState has an empty body, so all real setup happens in ResetForm when the form loads.
        InitState();
    }

    private void AboutDialog_Load(object sender, EventArgs e)
    {
        ResetForm();
    }

    /// <summary>
    /// Replaces inwardTable with a new, empty table rather than clearing the old one. Any grid
    /// still bound to the old table keeps that instance until DataSource is set again. Amount
    /// columns are typed double and purdate is DateTime; the rest default to string.
    /// </summary>
    private void CreateInwardTable()
    {
        inwardTable = null;
        inwardTable = new DataTable("InwardDetailTable");
        inwardTable.Columns.Add("invoiceno");
        inwardTable.Columns.Add("recordstatus");
        inwardTable.Columns.Add("supcode");
        inwardTable.Columns.Add("supname");
        inwardTable.Columns.Add("recordtime");
        inwardTable.Columns.Add("id");
        inwardTable.Columns.Add("suptaxman");
        inwardTable.Columns.Add("remark");
        inwardTable.Columns.Add("recordby");
        inwardTable.Columns.Add("purseqno");
        inwardTable.Columns.Add("rectotamt", typeof(double));
        inwardTable.Columns.Add("rectottaxamt", typeof(double));
        inwardTable.Columns.Add("recgodiscamt", typeof(double));
        inwardTable.Columns.Add("recgobilldiscamt", typeof(double));
        inwardTable.Columns.Add("recgototdiscamt", typeof(double));
        inwardTable.Columns.Add("recgonettamt", typeof(double));
        inwardTable.Columns.Add("recgorndamt", typeof(double));
        inwardTable.Columns.Add("recclosebal", typeof(double));
        inwardTable.Columns.Add("recorefno", typeof(double));
        inwardTable.Columns.Add("purdate", typeof(System.DateTime));
        inwardTable.Columns.Add("smartCardNo");
    }

    private void InitState()
    {
        
    }

    void ResetForm()
    {
        // A new ConfigReader is created on every reset, replacing the one built in the
        // constructor.
        configReader = new ConfigReader();

        gridControl1.DataSource = null;

        ValueConverter.wlx(ValueConverter.taf);

        
        CreateInwardTable();

        dateFrom.DateTime = DateTime.Today;
        dateTo.DateTime = System.DateTime.Today;

        // Applies ValueConverter.tcc to the discount editor and ValueConverter.tca to each amount
        // column before the first load.
        ValueConverter.tcc(repositoryItemTextEdit2);
        ValueConverter.tca(col_TotAmt);
        ValueConverter.tca(col_TotTaxAmt);
        ValueConverter.tca(col_GoDiscAmt);
        ValueConverter.tca(col_BillDiscAmt);
        ValueConverter.tca(col_TotDiscAmt);
        ValueConverter.tca(col_BillDiscAmt);
        ValueConverter.tca(col_NettAmt);
        

        // showRow calls SetViewMode, which turns off editing of the id column. The line after it
        // turns that editing back on, so this order decides the final state.
        showRow();


        col_InwardNo.OptionsColumn.AllowEdit = true;

    }

    private void SetEntryMode(bool enabled)
    {
    }

    private void RefreshTotals()
    {
    }

    /// <summary>
    /// Hides three amount columns, locks the id and total-discount columns, and removes the grid's
    /// new item row.
    /// </summary>
    private void SetViewMode()
    {
        col_TotAmt.Visible = false;
        col_TotTaxAmt.Visible = false;
        col_GoDiscAmt.Visible = false;
        col_InwardNo.OptionsColumn.AllowEdit = false;
        col_TotDiscAmt.OptionsColumn.AllowEdit = false;
        gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
    }

    /// <summary>
    /// Clears the currently bound rows first. If the load returns a positive code, the method exits
    /// early and the grid keeps showing that now-empty table.
    /// </summary>
    private void showRow()
    {
        inwardTable.Rows.Clear();
        SetViewMode();

        DataTable logtable;
        int i;
        DataRow dr;
        string strSQL = string.Empty;
        double nettAmt;
        string searchText;
        string invoiceNo = string.Empty;
        string supCode = string.Empty;

        nettAmt = 0;
        searchText = txtSearch.Text;

        // The query is built from three fragments, and the middle one is added only when the
        // search box is not empty.
        strSQL = StringLookup.alk(-374779827);
        if (!txtSearch.Text.Equals(string.Empty))
        {
            strSQL += StringLookup.alk(-374780061);
        }
        strSQL += StringLookup.alk(-374780211);

        // Adding 24 hours makes the upper bound the next midnight, so records from any time on the
        // "to" day are included. For example, dateTo at today 00:00 gives tomorrow 00:00.
        DateTime endDateTime = dateTo.DateTime.AddHours(24);

        dataAccess.uf(strSQL);
        // The same search text, wrapped by one fragment on each side, is bound to three
        // parameters. These are bound even when the search box is empty.
        dataAccess.uf(StringLookup.alk(-374554209), StringLookup.alk(-374600415) + searchText + StringLookup.alk(-374600415));
        dataAccess.uf(StringLookup.alk(-374554129), StringLookup.alk(-374600415) + searchText + StringLookup.alk(-374600415));
        dataAccess.uf(StringLookup.alk(-374532457), StringLookup.alk(-374600415) + searchText + StringLookup.alk(-374600415));
        dataAccess.uf(StringLookup.alk(-374780378), dateFrom.DateTime);
        dataAccess.uf(StringLookup.alk(-374780358), endDateTime);

        logtable = null;

        // A positive return from the load call exits before the grid is rebound.
        if (dataAccess.uf(tableName, ref logtable) > 0)
        {
            return;
        }

        // Binding a new table instance below makes the grid switch to the freshly loaded rows.
        CreateInwardTable();

        if (logtable != null)
        {
            for (i = 0; i < logtable.Rows.Count; i++)
            {
                dr = inwardTable.NewRow();
                invoiceNo = ValueConverter.wmh(logtable.Rows[i]["invoiceno"]);
                supCode = ValueConverter.wmh(logtable.Rows[i]["supcode"]);
                nettAmt = ValueConverter.wmi(logtable.Rows[i]["recgonettamt"]);
                dr["invoiceno"] = invoiceNo;
                // Every loaded row is marked "NEW", which gridView1_CustomDrawCell uses to paint
                // each of its cells YellowGreen.
                dr["recordstatus"] = "NEW";
                dr["supcode"] = supCode;
                dr["supname"] = ValueConverter.wmh(logtable.Rows[i]["supname"]);
                dr["id"] = ValueConverter.wmh(logtable.Rows[i]["id"]);
                dr["remark"] = ValueConverter.wmh(logtable.Rows[i]["remark"]);
                dr["recordby"] = ValueConverter.wmh(logtable.Rows[i]["recordby"]);
                dr["purseqno"] = ValueConverter.wmh(logtable.Rows[i]["purseqno"]);
                dr["recgobilldiscamt"] = ValueConverter.wmi(logtable.Rows[i]["recgobilldiscamt"]);
                dr["recgototdiscamt"] = ValueConverter.wmi(logtable.Rows[i]["recgototdiscamt"]);
                dr["recgonettamt"] = nettAmt;
                dr["recclosebal"] = ValueConverter.wmi(logtable.Rows[i]["recclosebal"]);
                dr["recorefno"] = ValueConverter.wmi(logtable.Rows[i]["recorefno"]);
                dr["purdate"] = ValueConverter.tca(logtable.Rows[i]["purdate"]);
                // The rounding column holds a copy of the net amount. btnDelete_Click later sends
                // its negation, so a net amount of 150 is queued as -150.
                dr["recgorndamt"] = nettAmt;
                dr["smartCardNo"] = ValueConverter.wmh(logtable.Rows[i]["smartCardNo"]);
                inwardTable.Rows.Add(dr);
            }
        }

        gridControl1.DataSource = inwardTable;
        logtable = null;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Flow: read the selected row, run an optional blocking check, confirm with the user, queue
    /// writes into a RecordWriter, commit, and reload on success.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        int sel = -1;
        string recId = string.Empty;
        string msg1 = string.Empty;
        string invoiceNo = string.Empty;
        RecordWriter dca;
        string smartCardNo = string.Empty;
        double nettAmt = 0;
        string suppCode = string.Empty;
        string invRecordBy = string.Empty;
        double roundAmt = 0;
        string purSeqNo = string.Empty;
        string supName = string.Empty;

        try
        {
            // GetSelectedRows returns an empty array when nothing is selected, so indexing it
            // throws and the handler exits quietly.
            sel = gridView1.GetSelectedRows()[0];
        }
        catch (Exception)
        {
            return;
        }

        recId = gridView1.GetRowCellValue(sel, "id").ToString();
        invoiceNo = gridView1.GetRowCellValue(sel, "invoiceno").ToString();
        smartCardNo = gridView1.GetRowCellValue(sel, "smartCardNo").ToString();
        invRecordBy = gridView1.GetRowCellValue(sel, "recordby").ToString();
        suppCode = gridView1.GetRowCellValue(sel, "supcode").ToString();
        nettAmt = Convert.ToDouble(gridView1.GetRowCellValue(sel, "recgonettamt"));
        roundAmt = Convert.ToDouble(gridView1.GetRowCellValue(sel, "recgorndamt"));
        purSeqNo = gridView1.GetRowCellValue(sel, "purseqno").ToString();
        supName = gridView1.GetRowCellValue(sel, "supname").ToString();
        // A row with an empty id is ignored before any database call is made.
        if (recId.Equals(string.Empty)) return;

        // SaveCodedEntry runs only when the supplier code matches the looked-up code and the net
        // amount is positive, because && short-circuits. A return of 2 blocks the delete before
        // the confirmation prompt.
        if (suppCode.Equals(StringLookup.alk(-374582255)) && (nettAmt > 0)
            && recordGateway.SaveCodedEntry(smartCardNo, recId, invoiceNo, sitePrefix) == 2)
        {
            msg1 = string.Format("The stock code '{0}' is already in used", recId);
            MessageBox.Show(msg1, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }


        msg1 = string.Format("Delete Inward Record!!!!!'" + Environment.NewLine + "Delete this Record? ", recId);

        if (MessageBox.Show(msg1, AppInfo.ezh,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The row leaves the grid before the write is attempted. If the commit fails it stays
            // removed until the next search reloads the data.
            gridView1.DeleteRow(sel);

            dca = new RecordWriter();

            string errText = string.Empty;

            // For the matching supplier code, a positive net amount queues an entry command and a
            // negative one queues a criteria command. A net amount of exactly zero queues neither.
            if (suppCode.Equals(StringLookup.alk(-374582255)))
            {
                if (nettAmt > 0)
                {
                    recordGateway.QueueEntryCommand(smartCardNo, recId, invoiceNo, sitePrefix, ref dca);
                }
                else if (nettAmt < 0)
                {
                    recordGateway.QueueCriteriaCommand(smartCardNo, invoiceNo, sitePrefix, StringLookup.alk(-374582255), ref dca);
                }
            }

            // This status flag is queued for every supplier, using the negated rounding amount.
            recordGateway.QueueStatusFlag(recId, invRecordBy, purSeqNo, -1 * roundAmt, supName, ref dca);

            // Queues a Delete batch on tableName, keyed on invoiceno equal to the selected invoice
            // number, and then calls dlz before the commit call.
            dca.dly(RecordWriter.BatchKind.Delete, tableName);
            dca.dly("invoiceno", StringLookup.alk(-374582135), invoiceNo, string.Empty);
            dca.dlz();

            // A return of 0 reloads the grid. Any other value shows the error text returned by the
            // writer.
            int rtn = dca.dly(out errText);
            dca = null;

            if (rtn == 0)
            {
                showRow();
                return;
            }

            msg1 = string.Format("Delete InWard error");

            ErrorReporter.ShowTextDialog(msg1, errText);
        }
    }

    /// <summary>
    /// Acts only when the focused column is recordby. billDiscAmt is never read from the row here,
    /// so it stays 0 and the net amount becomes the total discount; a total discount of 20 gives a
    /// net of 20.
    /// </summary>
    private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        string recId = string.Empty;
        string columnName = string.Empty;
        double billDiscAmt = 0;
        double totDiscAmt = 0;
        double nettAmt = 0;

        try
        {
            recId = Convert.ToString(gridView1.GetRowCellValue(e.RowHandle, "id"));
            columnName = gridView1.FocusedColumn.FieldName;
        }
        catch (Exception) { }

        if (recId.Equals(string.Empty))
            return;

        if (columnName.Equals("recordby"))
        {
            totDiscAmt = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "recgototdiscamt"));
            nettAmt = totDiscAmt - billDiscAmt;

            gridView1.SetRowCellValue(e.RowHandle, "recgobilldiscamt", billDiscAmt);
            gridView1.SetRowCellValue(e.RowHandle, "recgonettamt", nettAmt);
        }

        RefreshTotals();
    }

    /// <summary>
    /// An empty id marks the row invalid and sends a key sequence. gridView1_InvalidRowException
    /// suppresses the default error prompt. newRowStarted is cleared whether or not the row passes.
    /// </summary>
    private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        string recId = string.Empty;

        try
        {
            recId = Convert.ToString(gridView1.GetRowCellValue(e.RowHandle, "id"));
        }
        catch (Exception) { }

        if (recId.Equals(string.Empty))
        {
            SendKeys.Send(StringLookup.alk(-374598566));
            e.Valid = false;
        }

        SetEntryMode(true);

        // Negative handles denote the new item row, so the id column becomes editable again there.
        if (e.RowHandle < 0)
        {
            col_InwardNo.OptionsColumn.AllowEdit = true;
        }

        newRowStarted = false;
    }

    /// <summary>
    /// Validates only non-blank values typed into the id column. A value is accepted when
    /// FetchFirstRecordFields returns 0 or 1; any other return rejects it with ValueConverter.szq
    /// and clears it.
    /// </summary>
    private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string columnName = string.Empty;
        string enteredText = string.Empty;
        string recId = string.Empty;
        string field1 = string.Empty;
        string field2 = string.Empty;
        string field3 = string.Empty;
        string field4 = string.Empty;
        string field5 = string.Empty;
        double amount = 0;
        int rtn;
        string msg;

        try
        {
            columnName = gridView1.FocusedColumn.FieldName;
        }
        catch (Exception) { }

        if (!columnName.Equals("id"))
            return;

        try
        {
            enteredText = e.Value.ToString().Trim();
        }
        catch (Exception) { }

        if (enteredText.Equals(string.Empty))
            return;

        // Ids may be entered only after gridView1_InitNewRow has started a new row.
        if (!newRowStarted)
        {
            e.ErrorText = ValueConverter.szv;
            e.Valid = false;
            return;
        }

        rtn = recordGateway.FetchFirstRecordFields(enteredText, ref recId, ref field1, ref field2, ref field3, ref amount, ref field4, ref field5);

        if (rtn == 0 || rtn == 1)
        {
            // Stores the fetched fields in documentContext, and then overwrites the jzl value with
            // the text fetched for recId.
            documentContext.jzh(recId);
            documentContext.jzj(field1);
            documentContext.jzk(field2);
            documentContext.jzl(field3);
            documentContext.jzo(field4);
            documentContext.jzh(amount);
            documentContext.jzp(field5);
            documentContext.jzl(recordGateway.FetchTextValue(recId));

            // ValueConverter.wma is called with inwardTable, the "id" column and recId. When it
            // returns true, a message is shown and the value is cleared and marked invalid.
            if (ValueConverter.wma(inwardTable, "id", recId))
            {
                msg = string.Format(StringLookup.alk(-374777089), recId);
                MessageBox.Show(msg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SendKeys.Send(StringLookup.alk(-374598566));
                SendKeys.Send(StringLookup.alk(-374598566));
                e.Value = null;
                e.Valid = false;
            }

            // Replaces the typed text with the id returned by the lookup.
            e.Value = recId;
            return;
        }

        SendKeys.Send(StringLookup.alk(-374598566));
        SendKeys.Send(StringLookup.alk(-374598566));
        e.ErrorText = ValueConverter.szq;
        e.Value = null;
        e.Valid = false;
    }

    /// <summary>
    /// Return sends a key sequence, Ctrl+End closes the form, and PageDown moves focus between the
    /// grid and the delete button.
    /// </summary>
    private void AboutDialog_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        switch (e.KeyCode)
        {
            case Keys.End:
                if (e.Control)
                {
                    btnClose_Click(null, null);
                }
                break;
            case Keys.PageDown:
                if (!gridControl1.Focused)
                {
                    gridControl1.Focus();
                }
                else
                {
                    btnDelete.Focus();
                }
                break;
        }
    }

    /// <summary>
    /// Delete inside the grid triggers the same path as the delete button. Every other key is
    /// forwarded to the form handler by hand.
    /// </summary>
    private void gridControl1_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            btnDelete_Click(null, null);
            return;
        }

        AboutDialog_KeyDown(sender, e);
    }

    private void gridControl1_Enter(object sender, EventArgs e)
    {
        // KeyPreview is turned off while the grid has focus, because gridControl1_KeyDown already
        // forwards keys. With preview on, the form handler would also run first, so each key would
        // be handled twice.
        KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }

    private void gridControl1_Leave(object sender, EventArgs e)
    {
        KeyPreview = true;
    }

    private void btnDelete_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void btnClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
    {
        string columnName = string.Empty;

        columnName = gridView1.FocusedColumn.FieldName;

        // Only the new item row, which has a negative handle, sets newRowStarted. SetEntryMode is
        // called only when the focused column is the id column.
        if (e.RowHandle < 0)
        {
            if (!newRowStarted)
            {
                if (columnName.Equals(col_InwardNo.FieldName))
                {
                    SetEntryMode(false);
                }

                newRowStarted = true;
            }
        }
        else
            newRowStarted = false;

    }

    private void gridView1_RowUpdated(object sender, RowObjectEventArgs e)
    {
    }

    /// <summary>
    /// Cell values can throw for handles that are not data rows, so those rows keep their default
    /// colour.
    /// </summary>
    private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        int rowHandle = e.RowHandle;
        string recstatus = string.Empty;

        try
        {

            if (rowHandle >= 0)
            {
                recstatus = gridView1.GetRowCellValue(rowHandle, col_InwStatus).ToString();
            }
        }
        catch (Exception) { }

        if (recstatus.Equals("NEW"))
        {
            e.Appearance.BackColor = Color.YellowGreen;
        }
    }

    private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// The id column is editable only on the new item row and is locked on existing data rows.
    /// </summary>
    private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            col_InwardNo.OptionsColumn.AllowEdit = true;
        }
        else
        {
            col_InwardNo.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// Returns early on null or DBNull cell values and makes no other change to the editor.
    /// </summary>
    private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int focusedRow = e.RowHandle;
        object cellValue = e.CellValue;

        if (cellValue == null) { return; }

        if (cellValue == System.DBNull.Value) { return; }
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        showRow();
    }

    /// <summary>
    /// Resets both dates to today and clears the search text before reloading, matching the state
    /// set up in ResetForm.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
        dateFrom.DateTime = System.DateTime.Today;
        dateTo.DateTime = System.DateTime.Today;

        txtSearch.EditValue = string.Empty;

        showRow();
    }

    private void txtSearch_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            btnSearch_Click(null, null);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the filter panel on top, the grid filling the middle and the button strip at the
    /// bottom, and wires every handler above. col_RecordByHidden binds the same recordby field as
    /// col_RecordBy but is not set visible.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog));
        this.btnDelete = new SimpleButton();
        this.gridControl1 = new GridControl();
        this.gridView1 = new GridView();
        this.col_InvoiceNo = new GridColumn();
        this.col_InwStatus = new GridColumn();
        this.col_SupCode = new GridColumn();
        this.col_SupName = new GridColumn();
        this.col_InwardNo = new GridColumn();
        this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
        this.col_Remark = new GridColumn();
        this.col_PurSeqNo = new GridColumn();
        this.col_RecordBy = new GridColumn();
        this.col_PurDate = new GridColumn();
        this.col_TotAmt = new GridColumn();
        this.col_TotTaxAmt = new GridColumn();
        this.col_GoDiscAmt = new GridColumn();
        this.col_BillDiscAmt = new GridColumn();
        this.col_TotDiscAmt = new GridColumn();
        this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
        this.col_NettAmt = new GridColumn();
        this.col_CloseBal = new GridColumn();
        this.col_RefNo = new GridColumn();
        this.col_RoundAmt = new GridColumn();
        this.col_SmartCardNo = new GridColumn();
        this.panelButtons = new PanelControl();
        this.panelRight = new Panel();
        this.btnClose = new SimpleButton();
        this.gridView2 = new GridView();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.panelBottom = new Panel();
        this.panelTop = new Panel();
        this.lblDate = new Label();
        this.txtSearch = new TextEdit();
        this.lblSearch = new Label();
        this.btnClear = new SimpleButton();
        this.btnSearch = new SimpleButton();
        this.lblTo = new LabelControl();
        this.dateTo = new DateEdit();
        this.dateFrom = new DateEdit();
        this.col_RecordByHidden = new GridColumn();
        ((ISupportInitialize)(this.gridControl1)).BeginInit();
        ((ISupportInitialize)(this.gridView1)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
        ((ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelRight.SuspendLayout();
        ((ISupportInitialize)(this.gridView2)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.panelTop.SuspendLayout();
        ((ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateTo.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ImageResources.GetImage059();
        this.btnDelete.Location = new Point(5, 6);
        this.btnDelete.Name = StringLookup.alk(-374598716);
        this.btnDelete.Size = new Size(107, 24);
        this.btnDelete.TabIndex = 0;
        this.btnDelete.TabStop = false;
        this.btnDelete.Text = StringLookup.alk(-374777223);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        this.btnDelete.Enter += new EventHandler(this.btnDelete_Enter);
        // 
        // gridControl1
        // 
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.Location = new Point(0, 70);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = StringLookup.alk(-374599410);
        this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
        this.gridControl1.Size = new Size(880, 396);
        this.gridControl1.TabIndex = 1;
        this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
        this.gridControl1.Enter += new EventHandler(this.gridControl1_Enter);
        this.gridControl1.KeyDown += new KeyEventHandler(this.gridControl1_KeyDown);
        this.gridControl1.Leave += new EventHandler(this.gridControl1_Leave);
        // 
        // gridView1
        // 
        this.gridView1.AppearancePrint.GroupRow.BackColor = Color.White;
        this.gridView1.AppearancePrint.GroupRow.Options.UseBackColor = true;
        this.gridView1.Columns.AddRange(new GridColumn[] {
            this.col_InvoiceNo,
            this.col_InwStatus,
            this.col_SupCode,
            this.col_SupName,
            this.col_InwardNo,
            this.col_Remark,
            this.col_PurSeqNo,
            this.col_RecordBy,
            this.col_PurDate,
            this.col_TotAmt,
            this.col_TotTaxAmt,
            this.col_GoDiscAmt,
            this.col_BillDiscAmt,
            this.col_TotDiscAmt,
            this.col_NettAmt,
            this.col_CloseBal,
            this.col_RefNo,
            this.col_RoundAmt,
            this.col_SmartCardNo,
            this.col_RecordByHidden});
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = StringLookup.alk(-374599423);
        this.gridView1.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView1.OptionsNavigation.UseTabKey = false;
        this.gridView1.OptionsSelection.MultiSelect = true;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
        this.gridView1.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
        this.gridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
        this.gridView1.InitNewRow += new InitNewRowEventHandler(this.gridView1_InitNewRow);
        this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
        this.gridView1.CellValueChanging += new CellValueChangedEventHandler(this.gridView1_CellValueChanging);
        this.gridView1.InvalidRowException += new InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
        this.gridView1.ValidateRow += new ValidateRowEventHandler(this.gridView1_ValidateRow);
        this.gridView1.RowUpdated += new RowObjectEventHandler(this.gridView1_RowUpdated);
        this.gridView1.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
        // 
        // col_InvoiceNo
        // 
        this.col_InvoiceNo.Caption = StringLookup.alk(-374599405);
        this.col_InvoiceNo.FieldName = "invoiceno";
        this.col_InvoiceNo.Name = StringLookup.alk(-374599325);
        this.col_InvoiceNo.Width = 60;
        // 
        // col_InwStatus
        // 
        this.col_InwStatus.Caption = StringLookup.alk(-374599311);
        this.col_InwStatus.FieldName = "recordstatus";
        this.col_InwStatus.Name = StringLookup.alk(-374599358);
        this.col_InwStatus.Width = 30;
        // 
        // col_SupCode
        // 
        this.col_SupCode.Caption = "supcode";
        this.col_SupCode.FieldName = "supcode";
        this.col_SupCode.Name = StringLookup.alk(-374806055);
        this.col_SupCode.Width = 66;
        // 
        // col_SupName
        // 
        this.col_SupName.Caption = StringLookup.alk(-374572288);
        this.col_SupName.FieldName = "supname";
        this.col_SupName.Name = StringLookup.alk(-374806231);
        // 
        // col_InwardNo
        // 
        this.col_InwardNo.AppearanceHeader.Options.UseTextOptions = true;
        this.col_InwardNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_InwardNo.Caption = StringLookup.alk(-374539331);
        this.col_InwardNo.ColumnEdit = this.repositoryItemTextEdit1;
        this.col_InwardNo.FieldName = "id";
        this.col_InwardNo.Name = StringLookup.alk(-374539379);
        this.col_InwardNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_InwardNo.OptionsFilter.AllowAutoFilter = false;
        this.col_InwardNo.OptionsFilter.AllowFilter = false;
        this.col_InwardNo.Visible = true;
        this.col_InwardNo.VisibleIndex = 0;
        this.col_InwardNo.Width = 58;
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.Name = StringLookup.alk(-374806213);
        // 
        // col_Remark
        // 
        this.col_Remark.AppearanceHeader.Options.UseTextOptions = true;
        this.col_Remark.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_Remark.Caption = StringLookup.alk(-374600856);
        this.col_Remark.FieldName = "remark";
        this.col_Remark.Name = StringLookup.alk(-374600841);
        this.col_Remark.OptionsColumn.AllowEdit = false;
        this.col_Remark.OptionsColumn.AllowFocus = false;
        this.col_Remark.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_Remark.OptionsColumn.ReadOnly = true;
        this.col_Remark.OptionsFilter.AllowAutoFilter = false;
        this.col_Remark.OptionsFilter.AllowFilter = false;
        this.col_Remark.Visible = true;
        this.col_Remark.VisibleIndex = 1;
        this.col_Remark.Width = 154;
        // 
        // col_PurSeqNo
        // 
        this.col_PurSeqNo.AppearanceHeader.Options.UseTextOptions = true;
        this.col_PurSeqNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_PurSeqNo.Caption = StringLookup.alk(-374550140);
        this.col_PurSeqNo.FieldName = "purseqno";
        this.col_PurSeqNo.Name = StringLookup.alk(-374539307);
        this.col_PurSeqNo.OptionsColumn.AllowEdit = false;
        this.col_PurSeqNo.OptionsColumn.AllowFocus = false;
        this.col_PurSeqNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_PurSeqNo.OptionsColumn.ReadOnly = true;
        this.col_PurSeqNo.OptionsFilter.AllowAutoFilter = false;
        this.col_PurSeqNo.OptionsFilter.AllowFilter = false;
        this.col_PurSeqNo.Visible = true;
        this.col_PurSeqNo.VisibleIndex = 2;
        this.col_PurSeqNo.Width = 56;
        // 
        // col_RecordBy
        // 
        this.col_RecordBy.AppearanceCell.Options.UseTextOptions = true;
        this.col_RecordBy.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_RecordBy.AppearanceHeader.Options.UseTextOptions = true;
        this.col_RecordBy.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_RecordBy.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.col_RecordBy.Caption = StringLookup.alk(-374473147);
        this.col_RecordBy.FieldName = "recordby";
        this.col_RecordBy.Name = StringLookup.alk(-374777274);
        this.col_RecordBy.OptionsColumn.AllowEdit = false;
        this.col_RecordBy.OptionsColumn.AllowFocus = false;
        this.col_RecordBy.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_RecordBy.OptionsColumn.ReadOnly = true;
        this.col_RecordBy.OptionsFilter.AllowAutoFilter = false;
        this.col_RecordBy.OptionsFilter.AllowFilter = false;
        this.col_RecordBy.Visible = true;
        this.col_RecordBy.VisibleIndex = 3;
        this.col_RecordBy.Width = 60;
        // 
        // col_PurDate
        // 
        this.col_PurDate.AppearanceCell.Options.UseTextOptions = true;
        this.col_PurDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_PurDate.AppearanceHeader.Options.UseTextOptions = true;
        this.col_PurDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_PurDate.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.col_PurDate.Caption = StringLookup.alk(-374777261);
        this.col_PurDate.FieldName = "purdate";
        this.col_PurDate.Name = StringLookup.alk(-374831143);
        this.col_PurDate.OptionsColumn.AllowEdit = false;
        this.col_PurDate.OptionsColumn.AllowFocus = false;
        this.col_PurDate.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_PurDate.OptionsColumn.ReadOnly = true;
        this.col_PurDate.OptionsFilter.AllowAutoFilter = false;
        this.col_PurDate.OptionsFilter.AllowFilter = false;
        this.col_PurDate.Visible = true;
        this.col_PurDate.VisibleIndex = 4;
        this.col_PurDate.Width = 71;
        // 
        // col_TotAmt
        // 
        this.col_TotAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_TotAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_TotAmt.Caption = StringLookup.alk(-374777439);
        this.col_TotAmt.FieldName = "rectotamt";
        this.col_TotAmt.Name = StringLookup.alk(-374777418);
        this.col_TotAmt.OptionsColumn.AllowEdit = false;
        this.col_TotAmt.OptionsColumn.AllowFocus = false;
        this.col_TotAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_TotAmt.OptionsColumn.ReadOnly = true;
        this.col_TotAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_TotAmt.OptionsFilter.AllowFilter = false;
        this.col_TotAmt.Width = 65;
        // 
        // col_TotTaxAmt
        // 
        this.col_TotTaxAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_TotTaxAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_TotTaxAmt.Caption = StringLookup.alk(-374482324);
        this.col_TotTaxAmt.FieldName = "rectottaxamt";
        this.col_TotTaxAmt.Name = StringLookup.alk(-374777467);
        this.col_TotTaxAmt.OptionsColumn.AllowEdit = false;
        this.col_TotTaxAmt.OptionsColumn.AllowFocus = false;
        this.col_TotTaxAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_TotTaxAmt.OptionsColumn.ReadOnly = true;
        this.col_TotTaxAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_TotTaxAmt.OptionsFilter.AllowFilter = false;
        this.col_TotTaxAmt.Width = 65;
        // 
        // col_GoDiscAmt
        // 
        this.col_GoDiscAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_GoDiscAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_GoDiscAmt.Caption = StringLookup.alk(-374482320);
        this.col_GoDiscAmt.FieldName = "recgodiscamt";
        this.col_GoDiscAmt.Name = StringLookup.alk(-374777453);
        this.col_GoDiscAmt.OptionsColumn.AllowEdit = false;
        this.col_GoDiscAmt.OptionsColumn.AllowFocus = false;
        this.col_GoDiscAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_GoDiscAmt.OptionsColumn.ReadOnly = true;
        this.col_GoDiscAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_GoDiscAmt.OptionsFilter.AllowFilter = false;
        this.col_GoDiscAmt.Width = 65;
        // 
        // col_BillDiscAmt
        // 
        this.col_BillDiscAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_BillDiscAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_BillDiscAmt.Caption = StringLookup.alk(-374777376);
        this.col_BillDiscAmt.FieldName = "recgobilldiscamt";
        this.col_BillDiscAmt.Name = StringLookup.alk(-374777355);
        this.col_BillDiscAmt.OptionsColumn.AllowEdit = false;
        this.col_BillDiscAmt.OptionsColumn.AllowFocus = false;
        this.col_BillDiscAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_BillDiscAmt.OptionsColumn.ReadOnly = true;
        this.col_BillDiscAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_BillDiscAmt.OptionsFilter.AllowFilter = false;
        this.col_BillDiscAmt.Visible = true;
        this.col_BillDiscAmt.VisibleIndex = 5;
        this.col_BillDiscAmt.Width = 65;
        // 
        // col_TotDiscAmt
        // 
        this.col_TotDiscAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_TotDiscAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_TotDiscAmt.Caption = StringLookup.alk(-374777404);
        this.col_TotDiscAmt.ColumnEdit = this.repositoryItemTextEdit2;
        this.col_TotDiscAmt.FieldName = "recgototdiscamt";
        this.col_TotDiscAmt.Name = StringLookup.alk(-374777384);
        this.col_TotDiscAmt.OptionsColumn.AllowEdit = false;
        this.col_TotDiscAmt.OptionsColumn.AllowFocus = false;
        this.col_TotDiscAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_TotDiscAmt.OptionsColumn.ReadOnly = true;
        this.col_TotDiscAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_TotDiscAmt.OptionsFilter.AllowFilter = false;
        this.col_TotDiscAmt.Visible = true;
        this.col_TotDiscAmt.VisibleIndex = 6;
        this.col_TotDiscAmt.Width = 65;
        // 
        // repositoryItemTextEdit2
        // 
        this.repositoryItemTextEdit2.AutoHeight = false;
        this.repositoryItemTextEdit2.Name = StringLookup.alk(-374602162);
        // 
        // col_NettAmt
        // 
        this.col_NettAmt.AppearanceHeader.Options.UseTextOptions = true;
        this.col_NettAmt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_NettAmt.Caption = StringLookup.alk(-374390919);
        this.col_NettAmt.FieldName = "recgonettamt";
        this.col_NettAmt.Name = StringLookup.alk(-374390947);
        this.col_NettAmt.OptionsColumn.AllowEdit = false;
        this.col_NettAmt.OptionsColumn.AllowFocus = false;
        this.col_NettAmt.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_NettAmt.OptionsColumn.ReadOnly = true;
        this.col_NettAmt.OptionsFilter.AllowAutoFilter = false;
        this.col_NettAmt.OptionsFilter.AllowFilter = false;
        this.col_NettAmt.Visible = true;
        this.col_NettAmt.VisibleIndex = 7;
        this.col_NettAmt.Width = 65;
        // 
        // col_CloseBal
        // 
        this.col_CloseBal.AppearanceHeader.Options.UseTextOptions = true;
        this.col_CloseBal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_CloseBal.Caption = StringLookup.alk(-374550213);
        this.col_CloseBal.FieldName = "recclosebal";
        this.col_CloseBal.Name = StringLookup.alk(-374539471);
        this.col_CloseBal.OptionsColumn.AllowEdit = false;
        this.col_CloseBal.OptionsColumn.AllowFocus = false;
        this.col_CloseBal.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_CloseBal.OptionsColumn.ReadOnly = true;
        this.col_CloseBal.OptionsFilter.AllowAutoFilter = false;
        this.col_CloseBal.OptionsFilter.AllowFilter = false;
        // 
        // col_RefNo
        // 
        this.col_RefNo.AppearanceHeader.Options.UseTextOptions = true;
        this.col_RefNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.col_RefNo.Caption = StringLookup.alk(-374600381);
        this.col_RefNo.FieldName = "recorefno";
        this.col_RefNo.Name = StringLookup.alk(-374398700);
        this.col_RefNo.OptionsColumn.AllowEdit = false;
        this.col_RefNo.OptionsColumn.AllowFocus = false;
        this.col_RefNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_RefNo.OptionsColumn.ReadOnly = true;
        this.col_RefNo.OptionsFilter.AllowAutoFilter = false;
        this.col_RefNo.OptionsFilter.AllowFilter = false;
        // 
        // col_RoundAmt
        // 
        this.col_RoundAmt.Caption = StringLookup.alk(-374777562);
        this.col_RoundAmt.FieldName = "recgorndamt";
        this.col_RoundAmt.Name = StringLookup.alk(-374777549);
        this.col_RoundAmt.OptionsColumn.AllowEdit = false;
        this.col_RoundAmt.OptionsColumn.AllowFocus = false;
        // 
        // col_SmartCardNo
        // 
        this.col_SmartCardNo.Caption = StringLookup.alk(-374776263);
        this.col_SmartCardNo.FieldName = "smartCardNo";
        this.col_SmartCardNo.Name = StringLookup.alk(-374780402);
        this.col_SmartCardNo.OptionsColumn.AllowEdit = false;
        this.col_SmartCardNo.OptionsColumn.AllowFocus = false;
        this.col_SmartCardNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_SmartCardNo.OptionsColumn.ReadOnly = true;
        this.col_SmartCardNo.OptionsFilter.AllowAutoFilter = false;
        this.col_SmartCardNo.OptionsFilter.AllowFilter = false;
        this.col_SmartCardNo.Visible = true;
        this.col_SmartCardNo.VisibleIndex = 8;
        // 
        // panelButtons
        // 
        this.panelButtons.BorderStyle = BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.panelRight);
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new Point(0, 3);
        this.panelButtons.Name = StringLookup.alk(-374598907);
        this.panelButtons.Size = new Size(880, 36);
        this.panelButtons.TabIndex = 3;
        // 
        // panelRight
        // 
        this.panelRight.Controls.Add(this.btnClose);
        this.panelRight.Dock = DockStyle.Right;
        this.panelRight.Location = new Point(778, 0);
        this.panelRight.Name = StringLookup.alk(-374598844);
        this.panelRight.Size = new Size(102, 36);
        this.panelRight.TabIndex = 3;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.btnClose.Location = new Point(12, 6);
        this.btnClose.Name = StringLookup.alk(-374574434);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = StringLookup.alk(-374582789);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        this.btnClose.Enter += new EventHandler(this.btnClose_Enter);
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringLookup.alk(-374598821);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // timer1
        // 
        this.timer1.Enabled = true;
        this.timer1.Interval = 1000;
        // 
        // panelBottom
        // 
        this.panelBottom.Controls.Add(this.panelButtons);
        this.panelBottom.Dock = DockStyle.Bottom;
        this.panelBottom.Location = new Point(0, 466);
        this.panelBottom.Name = StringLookup.alk(-374598991);
        this.panelBottom.Size = new Size(880, 39);
        this.panelBottom.TabIndex = 2;
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.lblDate);
        this.panelTop.Controls.Add(this.txtSearch);
        this.panelTop.Controls.Add(this.lblSearch);
        this.panelTop.Controls.Add(this.btnClear);
        this.panelTop.Controls.Add(this.btnSearch);
        this.panelTop.Controls.Add(this.lblTo);
        this.panelTop.Controls.Add(this.dateTo);
        this.panelTop.Controls.Add(this.dateFrom);
        this.panelTop.Dock = DockStyle.Top;
        this.panelTop.Location = new Point(0, 0);
        this.panelTop.Name = StringLookup.alk(-374574119);
        this.panelTop.Size = new Size(880, 70);
        this.panelTop.TabIndex = 0;
        // 
        // lblDate
        // 
        this.lblDate.Location = new Point(5, 13);
        this.lblDate.Name = StringLookup.alk(-374577532);
        this.lblDate.Size = new Size(79, 18);
        this.lblDate.TabIndex = 33;
        this.lblDate.Text = StringLookup.alk(-374599094);
        this.lblDate.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtSearch
        // 
        this.txtSearch.Location = new Point(90, 38);
        this.txtSearch.Name = StringLookup.alk(-374600627);
        this.txtSearch.Size = new Size(543, 20);
        this.txtSearch.TabIndex = 32;
        this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
        // 
        // lblSearch
        // 
        this.lblSearch.Location = new Point(5, 38);
        this.lblSearch.Name = StringLookup.alk(-374577317);
        this.lblSearch.Size = new Size(79, 18);
        this.lblSearch.TabIndex = 31;
        this.lblSearch.Text = StringLookup.alk(-374600612);
        this.lblSearch.TextAlign = ContentAlignment.MiddleRight;
        // 
        // btnClear
        // 
        this.btnClear.Image = ((Image)(resources.GetObject(StringLookup.alk(-374600649))));
        this.btnClear.ImageLocation = ImageLocation.MiddleCenter;
        this.btnClear.Location = new Point(700, 34);
        this.btnClear.Name = StringLookup.alk(-374600704);
        this.btnClear.Size = new Size(42, 24);
        this.btnClear.TabIndex = 30;
        this.btnClear.Click += new EventHandler(this.btnClear_Click);
        // 
        // btnSearch
        // 
        this.btnSearch.Image = ((Image)(resources.GetObject(StringLookup.alk(-374600593))));
        this.btnSearch.ImageLocation = ImageLocation.MiddleCenter;
        this.btnSearch.Location = new Point(655, 34);
        this.btnSearch.Name = StringLookup.alk(-374600581);
        this.btnSearch.Size = new Size(42, 24);
        this.btnSearch.TabIndex = 29;
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // lblTo
        // 
        this.lblTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTo.Location = new Point(219, 16);
        this.lblTo.Name = StringLookup.alk(-374584047);
        this.lblTo.Size = new Size(32, 13);
        this.lblTo.TabIndex = 10;
        this.lblTo.Text = StringLookup.alk(-374600511);
        // 
        // dateTo
        // 
        this.dateTo.EditValue = null;
        this.dateTo.Location = new Point(254, 13);
        this.dateTo.Name = StringLookup.alk(-374780390);
        this.dateTo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateTo.Size = new Size(123, 20);
        this.dateTo.TabIndex = 9;
        // 
        // dateFrom
        // 
        this.dateFrom.EditValue = null;
        this.dateFrom.Location = new Point(90, 12);
        this.dateFrom.Name = StringLookup.alk(-374777494);
        this.dateFrom.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateFrom.Size = new Size(123, 20);
        this.dateFrom.TabIndex = 1;
        // 
        // col_RecordByHidden
        // 
        this.col_RecordByHidden.AppearanceHeader.Options.UseTextOptions = true;
        this.col_RecordByHidden.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.col_RecordByHidden.Caption = StringLookup.alk(-374482215);
        this.col_RecordByHidden.FieldName = "recordby";
        this.col_RecordByHidden.Name = StringLookup.alk(-374473178);
        this.col_RecordByHidden.OptionsColumn.AllowEdit = false;
        this.col_RecordByHidden.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.col_RecordByHidden.OptionsFilter.AllowAutoFilter = false;
        this.col_RecordByHidden.OptionsFilter.AllowFilter = false;
        // 
        // AboutDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(880, 505);
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panelTop);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.Name = StringLookup.alk(-374780310);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringLookup.alk(-374780302);
        this.Load += new EventHandler(this.AboutDialog_Load);
        this.KeyDown += new KeyEventHandler(this.AboutDialog_KeyDown);
        ((ISupportInitialize)(this.gridControl1)).EndInit();
        ((ISupportInitialize)(this.gridView1)).EndInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
        ((ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelRight.ResumeLayout(false);
        ((ISupportInitialize)(this.gridView2)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelTop.ResumeLayout(false);
        ((ISupportInitialize)(this.txtSearch.Properties)).EndInit();
        ((ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateTo.Properties)).EndInit();
        ((ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateFrom.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}

/*
 * A Windows Forms editor for one transaction: a header with number, date, customer, account,
 * currency, rate, payment type, reference, remark and a cleared flag, over a grid of open items
 * with a payment and a discount per row. Picking a customer fills tblTemp through
 * loadCustomerItems. Grid edits keep each row's balance and status current, and calculateSum turns
 * every payment into the header rate to give the total. saveTrans checks the input and builds one
 * RecordWriter batch: header insert or update, detail inserts, updates and deletes, and
 * nbSumDyn.diz adjustments. Only the result of the final dly(out lsErr) decides success.
 * cformState (newRec, editRec, editRecStandBy, preview) drives which buttons and editors are
 * enabled through tipeFormLoad. After a save, any edit moves editRecStandBy back to editRec
 * through checkCformState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using System.ComponentModel;
using Npgsql;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

/// <summary>
/// Sealed form that keeps all of its state in private fields. Callers choose new or edit mode only
/// by which constructor they use.
/// </summary>
public sealed class TransactionEntryForm2 : DevExpress.XtraEditors.XtraForm
{
    // dataset declaration
    private DataAccess nbConn;
    /// <summary>
    /// Fills the customer lookup through msv and returns a rate for a currency through weq;
    /// calculateSum and lkpAccount_EditValueChanged both read weq.
    /// </summary>
    private AllocationEngine nbItemDyn;
    /// <summary>
    /// Fills the account lookup through kac, and kad maps the chosen account value to the text
    /// shown in txtCurrency.
    /// </summary>
    private ConfigReader nbItem;
    /// <summary>
    /// Built with msUseId; vna supplies a new number, vmz is added to a save batch when the number
    /// was changed, and wpn is called with msNoTrans after a new record is dropped or a saved one
    /// deleted.
    /// </summary>
    private ReferenceUpdater2 nbUser;
    /// <summary>
    /// Used only to read FetchLastUpdateTime when a new record is saved while the date editor is
    /// read-only.
    /// </summary>
    private RecordGateway nbDT;
    /// <summary>
    /// diz adds signed discount and payment amounts for a row's reference and its alk(-374572288)
    /// value to the caller's RecordWriter; saving passes positive amounts or differences, removal
    /// passes negated ones.
    /// </summary>
    private BalanceCalculator nbSumDyn;

    /// <summary>
    /// The grid's backing table, rebuilt empty by loadForm and filled either by loadCustomerItems
    /// or by loadItemsDetail; grdItems.DataSource points at it once rows are loaded.
    /// </summary>
    private DataTable tblTemp;
    /// <summary>
    /// Running counter that makes row ids unique within one loadCustomerItems call; loadForm and
    /// the start of loadCustomerItems both reset it to zero.
    /// </summary>
    private int intCount;

    /// <summary>
    /// Stays false until the Shown event, so customer values set during construction and Load
    /// (stripDataText, loadTransHeader) do not trigger loadCustomerItems from
    /// lkpCustomer_EditValueChanged.
    /// </summary>
    private bool mbUserInvLoaded;
    /// <summary>
    /// Permission checks go through jzt with a fixed key and an access level; save, delete, new and
    /// the header lock all ask it.
    /// </summary>
    private PermissionChecker userLogin;
    /// <summary>
    /// Form mode. newRec is unsaved, editRec is loaded or saved but changed, editRecStandBy is
    /// saved and unchanged, and preview is locked after a delete.
    /// </summary>
    private ValueConverter.EditMode cformState;

    /// <summary>
    /// Table key used for the header insert, update and delete, and for the duplicate-number check.
    /// </summary>
    private string msHeaderTable = StringLookup.alk(-374828887);
    /// <summary>
    /// Table key for detail statements and the first argument to nbConn.uf when reading detail rows
    /// back.
    /// </summary>
    private string msDetailTable = StringLookup.alk(-374828878);
    /// <summary>
    /// Written into every header row and passed to ReferenceUpdater2 and ItemPickerForm.
    /// </summary>
    private string msUseId = StringLookup.alk(-374457202);
    /// <summary>
    /// Number as last generated or loaded, kept apart from txtTransNo so that saving can tell
    /// whether the user renumbered. The edit-save filter, detail reload and delete all match on
    /// this value, not on the text box.
    /// </summary>
    private string msNoTrans = string.Empty;

    /// <summary>
    /// New-record constructor. The form is in newRec mode and the number is only fetched later, in
    /// Load through stripTrans.
    /// </summary>
    public TransactionEntryForm2()
    {
        InitializeComponent();
        this.cformState = ValueConverter.EditMode.newRec;
        nbConn = new DataAccess(ConnectionSettings.MainConnectionString);
        nbDT = new RecordGateway(ConnectionSettings.MainConnectionString);
        nbUser = new ReferenceUpdater2(this.msUseId);
        nbItemDyn = new AllocationEngine(ConnectionSettings.MainConnectionString);
        nbItem = new ConfigReader();
        nbSumDyn = new BalanceCalculator();
        userLogin = new PermissionChecker();
        // Sets the button and editor state for newRec before the form is shown; Load then clears
        // fields and fills the number.
        tipeFormLoad();
        msNoTrans = "";
        mbUserInvLoaded = false;
    }

    /// <summary>
    /// Edit constructor. masIdTrans is stored after tipeFormLoad, and the header and details are
    /// read from it in Load.
    /// </summary>
    public TransactionEntryForm2(string masIdTrans)
    {
        this.InitializeComponent();
        this.cformState = ValueConverter.EditMode.editRec;
        this.nbConn = new DataAccess(ConnectionSettings.MainConnectionString);
        this.nbDT = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.nbUser = new ReferenceUpdater2(this.msUseId);
        this.nbItemDyn = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.nbItem = new ConfigReader();
        this.nbSumDyn = new BalanceCalculator();
        this.userLogin = new PermissionChecker();
        this.tipeFormLoad();
        this.msNoTrans = masIdTrans;
        this.mbUserInvLoaded = false;
    }

    //loadform
    private void TransactionEntryForm2_Load(object sender, EventArgs e)
    {
        // Clears every field before loading, so an edit-mode load starts from blank editors and a
        // fresh tblTemp. If loadTransHeader finds no row, the form stays in editRec with those
        // blanks.
        stripDataText();
        if (this.cformState == ValueConverter.EditMode.newRec)
            this.stripTrans();
        else if (this.cformState == ValueConverter.EditMode.editRec)
            this.loadTransHeader(msNoTrans);
        //load status permission
        if (!AppSettings.bxe)
        {
            this.txtCurrency.Visible = false;
            this.txtRate.Visible = false;
            this.lblCurrency.Visible = false;
            this.lblRate.Visible = false;
            this.colCurrency.Visible = false;
            this.colRate.Visible = false;
        }
    }

    /// <summary>
    /// Rebuilds tblTemp with twelve columns. Those added without a type default to string; the two
    /// date columns are DateTime and the last five are double. The same keys are the FieldNames of
    /// the grid columns (colId, colStatus, colRefNo, colDate, colDueDate, colCurrency, colRate,
    /// colAmount, colDiscount, colBalance, colPayment). The alk(-374572288) column has no grid
    /// column but is saved and passed to diz.
    /// </summary>
    private void loadForm()
    {
        tblTemp = null;
        tblTemp = new DataTable(StringLookup.alk(-374597183));
        tblTemp.Columns.Add(StringLookup.alk(-374597164));
        tblTemp.Columns.Add(StringLookup.alk(-374597339));
        tblTemp.Columns.Add(StringLookup.alk(-374826803));
        tblTemp.Columns.Add(StringLookup.alk(-374572288));
        tblTemp.Columns.Add(StringLookup.alk(-374600762), typeof(DateTime));
        tblTemp.Columns.Add(StringLookup.alk(-374803193), typeof(DateTime));
        tblTemp.Columns.Add(StringLookup.alk(-374586843));
        tblTemp.Columns.Add(StringLookup.alk(-374826788), typeof(double));
        tblTemp.Columns.Add(StringLookup.alk(-374802996), typeof(double));
        tblTemp.Columns.Add(StringLookup.alk(-374862052), typeof(double));
        tblTemp.Columns.Add(StringLookup.alk(-374826962), typeof(double));
        tblTemp.Columns.Add(StringLookup.alk(-374861974), typeof(double));
        intCount = 0;
    }

    //set buttons by state of form
    private void tipeFormLoad()
    {
        // newRec enables Save and Delete but not New or Preview. The two edit states swap the
        // delete image and text, and editRecStandBy keeps Save disabled until an edit calls
        // checkCformState. Preview clears the fields and locks the editors.
        switch (cformState)
        {
            case ValueConverter.EditMode.newRec: //if action is add
                {
                    this.btNew.Enabled = false;
                    this.btPreview.Enabled = false;
                    this.btDelete.Enabled = true;
                    this.btSave.Enabled = true;
                    this.btDelete.Image = ImageResources.GetImage008();
                    this.btDelete.Text = StringLookup.alk(-374583887);
                    this.disAllowEditingWhenItemUserInvLoaded(false);
                    break;
                }
            case ValueConverter.EditMode.editRec: //if action is edit
                {
                    this.btNew.Enabled = true;
                    this.btPreview.Enabled = true;
                    this.btDelete.Enabled = true;
                    this.btSave.Enabled = true;
                    this.btDelete.Image = ImageResources.GetImage059();
                    this.btDelete.Text = StringLookup.alk(-374574324);
                    this.disAllowEditingWhenItemUserInvLoaded(false);
                    break;
                }
            case ValueConverter.EditMode.editRecStandBy: //if click edit after save
                {
                    this.btNew.Enabled = true;
                    this.btPreview.Enabled = true;
                    this.btDelete.Enabled = true;
                    this.btSave.Enabled = false;
                    this.btDelete.Image = ImageResources.GetImage059();
                    this.btDelete.Text = StringLookup.alk(-374574324);
                    this.disAllowEditingWhenItemUserInvLoaded(false);
                    break;
                }
            case ValueConverter.EditMode.preview: //if action is preview
                {
                    this.btNew.Enabled = true;
                    this.btPreview.Enabled = false;
                    this.btDelete.Enabled = false;
                    this.btSave.Enabled = false;
                    this.btDelete.Image = ImageResources.GetImage008();
                    this.stripDataText();
                    this.btDelete.Text = StringLookup.alk(-374583887);
                    // Only the preview state passes true, making header editors read-only and
                    // disabling row removal and customer search.
                    this.disAllowEditingWhenItemUserInvLoaded(true);
                    ValueConverter.wlx(ValueConverter.tah);
                    break;
                }
        }
    }

    //strip datatext
    private void stripDataText()
    {
        // Reset order matters: grdItems is unbound before loadForm replaces tblTemp, and
        // chkCleared ends up checked even though it is first set false. The customer and account
        // lookups are refilled after their values are emptied. The date editor gets tcb only for a
        // new record and tca otherwise.
        this.txtTransNo.Text = string.Empty;
        this.txtOperator.EditValue = AppSettings.buo;
        this.dtTrans.EditValue = System.DateTime.Now;
        this.txtRefNo.EditValue = string.Empty;
        this.lkpCustomer.EditValue = string.Empty;
        this.txtCurrency.Text = string.Empty;
        this.txtRate.EditValue = 0m;
        this.memRemark.Text = string.Empty;
        this.grdItems.DataSource = null;

        this.txtBranch.EditValue = PermissionChecker.BranchId;
        this.txtTotal.EditValue = 0m;
        this.chkCleared.Checked = false;
        ValueConverter.wlx(ValueConverter.taf);
        ValueConverter.tca(cboPayType, StringLookup.alk(-374457202));
        nbItemDyn.msv(lkpCustomer, StringLookup.alk(-374476925));
        nbItem.kac(lkpAccount, string.Empty);
        this.lkpAccount.EditValue = string.Empty;
        this.loadForm();
        this.chkCleared.Checked = true;
        ValueConverter.tcc(txtRate);
        ValueConverter.tca(txtTotal);
        ValueConverter.tcc(repDiscount);
        ValueConverter.tcc(repPayment);
        ValueConverter.tca(colAmount);
        ValueConverter.tca(colDiscount);
        ValueConverter.tca(colBalance);
        ValueConverter.tca(colPayment);
        ValueConverter.tcd(colRate);
        if (this.cformState == ValueConverter.EditMode.newRec)
            ValueConverter.tcb(this.dtTrans);
        else
            ValueConverter.tca(this.dtTrans);
    }

    /// <summary>
    /// A user with the lockHeader permission always gets a read-only number and date, whatever
    /// abStatus is. The total is always read-only and the currency always disabled, since both are
    /// computed. In either edit state the customer cannot be changed or searched, so a saved
    /// transaction keeps the customer its rows came from.
    /// </summary>
    private void disAllowEditingWhenItemUserInvLoaded(bool abStatus)
    {
        bool lbStatus = this.userLogin.jzt(StringLookup.alk(-374828901), PermissionChecker.AccessLevel.lockHeader, true);

        if (lbStatus)
        {
            this.txtTransNo.Properties.ReadOnly = true;
            this.dtTrans.Properties.ReadOnly = true;
        }
        else
        {
            this.txtTransNo.Properties.ReadOnly = abStatus;
            this.dtTrans.Properties.ReadOnly = abStatus;
        }

        this.lkpCustomer.Properties.ReadOnly = abStatus;
        this.lkpAccount.Properties.ReadOnly = abStatus;
        this.txtRate.Properties.ReadOnly = abStatus;
        this.txtTotal.Properties.ReadOnly = true;
        this.memRemark.Properties.ReadOnly = abStatus;
        this.btRemoveItem.Enabled = !abStatus;
        this.btSearchCustomer.Enabled = !abStatus;
        this.txtCurrency.Enabled = false;

        if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.editRecStandBy)
        {
            this.lkpCustomer.Properties.ReadOnly = true;
            this.btSearchCustomer.Enabled = false;
        }
    }

    /// <summary>
    /// Called from every header change handler and from calculateSum. It only acts in
    /// editRecStandBy, moving to editRec and re-enabling Save. loadTransHeader therefore sets
    /// editRecStandBy after its field assignments, or those assignments would flip it straight
    /// back.
    /// </summary>
    private void checkCformState()
    {
        if (this.cformState == ValueConverter.EditMode.editRecStandBy)
        {
            this.cformState = ValueConverter.EditMode.editRec;
            this.tipeFormLoad();
        }
    }

    //refresh list after saving data
    private void reload_frame()
    {
        // Finds each open form whose Name equals the alk key, casts it to RefreshableForm3 and
        // calls eln on it after a save or delete.
        foreach (System.Windows.Forms.Form ll0 in System.Windows.Forms.Application.OpenForms)
        {
            if (ll0.Name.Equals(StringLookup.alk(-374828825)))
            {
                RefreshableForm3 ll1 = (RefreshableForm3)ll0;
                ll1.eln();
            }
        }
    }

    //new transaction id
    private void stripTrans()
    {
        // Takes a new number from nbUser.vna and records it in msNoTrans, so a later save can
        // detect whether the user typed a different one.
        this.txtTransNo.Text = this.nbUser.vna();
        this.msNoTrans = this.txtTransNo.Text;
    }

    //start function sum total
    private void calculateSum()
    {
        // Each row's payment is converted by its own currency rate and divided by the header rate.
        // Example: payment 50, weq rate 2, header rate 4 gives 50*2/4 = 25, summed over all rows.
        // A header rate of zero or below counts as 1 to avoid dividing by zero. A null grid source
        // returns before txtTotal is touched.
        DataTable ltbd = (DataTable)grdItems.DataSource;

        double ldbTotal = 0;
        double ldbTotal1 = 0;
        double ldbTotal2 = 0;
        double ldbRate = 0;
        string lsCurrency = string.Empty;

        ldbRate = Convert.ToDouble(this.txtRate.EditValue);
        if (ldbRate <= 0)
            ldbRate = 1;
        if (ltbd == null)
            return;

        foreach (DataRow drRow in ltbd.Rows)
        {
            lsCurrency = ValueConverter.wmh(drRow[StringLookup.alk(-374586843)]);
            ldbTotal2 = this.nbItemDyn.weq(lsCurrency); //rate
            ldbTotal = ValueConverter.wmi(drRow[StringLookup.alk(-374861974)]);

            ldbTotal1 += ((ldbTotal * ldbTotal2) / ldbRate);
        }
        this.txtTotal.EditValue = ldbTotal1;
        checkCformState();
    }

    //start button save action
    private void saveTrans()
    {
        // Runs the permission check for editRec, then validates fields in a fixed order and shows
        // the first failure with focus moved. It then takes the insert path for newRec or the
        // update path for editRec; any other state does nothing after validation.
        RecordWriter ld0;
        string ls0 = string.Empty;
        string ls1;
        string lsErr = string.Empty;
        string lsId;
        string ls4 = string.Empty;
        string ls5 = string.Empty;
        double ldbPay = 0;
        double ldbDisc = 0;
        int ll0 = -1;
        int liCount;
        DataTable ltbd;
        DataTable ltbdOld;
        DataRow ldrOld;
        System.DateTime ldtTrans;

        if (this.cformState == ValueConverter.EditMode.editRec)
        {
            bool lbStatus = this.userLogin.jzt(StringLookup.alk(-374828901), PermissionChecker.AccessLevel.edit, true);
            if (!lbStatus)
                return;
        }

        // ls1 is the trimmed number as now typed; it may differ from msNoTrans if the user
        // renumbered.
        ls1 = this.txtTransNo.Text.Trim();

        if (this.txtTransNo.Text.Trim().Equals(string.Empty))
        {
            ls0 = StringLookup.alk(-374597448);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtTransNo.Focus();
            return;
        }
        if (this.dtTrans.EditValue == null)
        {
            ls0 = StringLookup.alk(-374597485);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.dtTrans.Focus();
            return;
        }
        if (this.lkpCustomer.Text.Trim().Equals(string.Empty))
        {
            ls0 = StringLookup.alk(-374802641);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.lkpCustomer.Focus();
            return;
        }
        if (this.lkpAccount.EditValue.ToString().Equals(string.Empty))
        {
            ls0 = StringLookup.alk(-374601447);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.lkpAccount.Focus();
            return;
        }
        if (this.lkpAccount.Text.Trim().Equals(string.Empty))
        {
            ls0 = StringLookup.alk(-374601348);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtCurrency.Focus();
            return;
        }
        ltbd = (DataTable)this.grdItems.DataSource;
        if (ltbd == null)
        {
            ls0 = StringLookup.alk(-374826988);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (ltbd.Rows.Count == 0)
        {
            ls0 = StringLookup.alk(-374826988);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Rows with zero payment add nothing to the total, so a grid with no payments entered is
        // rejected here.
        if (Convert.ToDouble(this.txtTotal.EditValue) <= 0)
        {
            ls0 = StringLookup.alk(-374826932);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        ldtTrans = System.DateTime.Now;
        liCount = 0;
        // wlt is called with rising values (10, 20, then 100 on success) as the save advances.
        ValueConverter.wlt(10);

        if (this.cformState == ValueConverter.EditMode.newRec)
        {
            // A result of 1 from uf for this number stops the insert with a message naming the
            // number.
            ll0 = this.nbConn.uf(this.msHeaderTable, StringLookup.alk(-374597610), ls1);
            if (ll0 == 1)
            {
                ls0 = string.Format(StringLookup.alk(-374597532), ls1);
                MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtTransNo.Focus();
                return;
            }

            // Example: a picked date of the 5th saved at 14:30:05 becomes the 5th at 14:30:05. The
            // date comes from the editor and the time from the clock. A read-only date editor
            // takes nbDT.FetchLastUpdateTime instead.
            if (!(this.dtTrans.Properties.ReadOnly))
            {
                ldtTrans = new DateTime(this.dtTrans.DateTime.Year, this.dtTrans.DateTime.Month, this.dtTrans.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            }
            else
            {
                ldtTrans = this.nbDT.FetchLastUpdateTime();
            }

            // Each statement starts with dly(kind, table), gets one dlz(key, value) per field and
            // ends with a bare dlz(). The whole batch, detail and diz adjustments included, is
            // judged only by dly(out lsErr).
            ld0 = new RecordWriter();
            ld0.dly(RecordWriter.BatchKind.insert, this.msHeaderTable);
            ld0.dlz(StringLookup.alk(-374597610), ls1);
            ld0.dlz(StringLookup.alk(-374601691), this.txtOperator.EditValue);
            ld0.dlz(StringLookup.alk(-374600762), ldtTrans);
            ld0.dlz(StringLookup.alk(-374572288), this.msUseId);
            ld0.dlz(StringLookup.alk(-374470548), this.lkpCustomer.EditValue);
            ld0.dlz(StringLookup.alk(-374586843), this.txtCurrency.EditValue);
            ld0.dlz(StringLookup.alk(-374599582), this.txtRate.EditValue);
            ld0.dlz(StringLookup.alk(-374827102), this.txtTotal.EditValue);
            ld0.dlz(StringLookup.alk(-374827087), this.lkpAccount.EditValue);
            ld0.dlz(StringLookup.alk(-374827135), ValueConverter.wly(this.cboPayType.EditValue.ToString()));
            ld0.dlz(StringLookup.alk(-374810333), this.txtRefNo.Text);
            ld0.dlz(StringLookup.alk(-374600856), this.memRemark.EditValue.ToString());
            ld0.dlz(StringLookup.alk(-374601723), this.txtBranch.EditValue);
            ld0.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            // AppSettings.bvj is written only on insert; the update path leaves it out. The branch
            // is also written under a different key here than in the update.
            ld0.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            ld0.dlz(StringLookup.alk(-374827119), this.chkCleared.Checked);
            ld0.dlz();
            ValueConverter.wlt(20);

            //insert dt
            foreach (DataRow ldr in ltbd.Rows)
            {
                ldbPay = ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]);
                ldbDisc = ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]);
                ls4 = ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]);
                ls5 = ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]);
                if (ldbPay > 0)
                {
                    ld0.dly(RecordWriter.BatchKind.insert, this.msDetailTable);
                    ld0.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(ldr[StringLookup.alk(-374597164)]));
                    ld0.dlz(StringLookup.alk(-374597610), ls1);
                    ld0.dlz(StringLookup.alk(-374826803), ls4);
                    ld0.dlz(StringLookup.alk(-374572288), ls5);
                    ld0.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(ldr[StringLookup.alk(-374586843)]));
                    ld0.dlz(StringLookup.alk(-374826788), ValueConverter.wmi(ldr[StringLookup.alk(-374826788)]));
                    ld0.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(ldr[StringLookup.alk(-374802996)]));
                    ld0.dlz(StringLookup.alk(-374862052), ldbDisc);
                    ld0.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(ldr[StringLookup.alk(-374826962)]));
                    ld0.dlz(StringLookup.alk(-374861974), ldbPay);
                    ld0.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    ld0.dlz();

                    // Adds the row's discount and payment, both positive, to the same batch so the
                    // balance change is committed together with the detail row.
                    nbSumDyn.diz(ls4, ls5, ldbDisc, ldbPay, ref ld0);
                    liCount++;
                    ValueConverter.tca((double)ltbd.Rows.Count, liCount, 20, 80);
                }
            }

            // If the user replaced the generated number, vmz receives old and new numbers inside
            // the same batch.
            if (!(this.msNoTrans.Equals(ls1)))
            {
                nbUser.vmz(msNoTrans, ls1, ref ld0);
            }

            // On result 0, msNoTrans takes the saved number, the record is reloaded from the
            // database, and the form goes to editRecStandBy and refreshes the open list form. A
            // result of -2 switches to editRec, so the next Save takes the update path; other
            // failures stay in newRec. Either way the error dialog shows lsErr.
            ll0 = ld0.dly(out lsErr);
            ld0 = null;
            if (ll0 == 0)
            {
                this.msNoTrans = ls1;
                this.loadTransHeader(ls1);
                ls0 = string.Format(StringLookup.alk(-374597671), ls1);
                MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cformState = ValueConverter.EditMode.editRecStandBy;
                this.tipeFormLoad();
                this.reload_frame();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            }
            if (ll0 == -2)
            {
                this.cformState = ValueConverter.EditMode.editRec;
            }
            ls0 = string.Format(StringLookup.alk(-374536529), ls1);
            ErrorReporter.ShowTextDialog(ls0, lsErr);
            return;
        }

        if (this.cformState == ValueConverter.EditMode.editRec)
        {
            // Unlike the insert, the update keeps the full date and time from the editor.
            ldtTrans = new DateTime(this.dtTrans.DateTime.Year, this.dtTrans.DateTime.Month, this.dtTrans.DateTime.Day, this.dtTrans.DateTime.Hour, this.dtTrans.DateTime.Minute, this.dtTrans.DateTime.Second);

            ld0 = new RecordWriter();
            ld0.dly(RecordWriter.BatchKind.update, this.msHeaderTable);
            ld0.dlz(StringLookup.alk(-374597610), ls1);
            ld0.dlz(StringLookup.alk(-374601691), this.txtOperator.EditValue);
            ld0.dlz(StringLookup.alk(-374600762), ldtTrans);
            ld0.dlz(StringLookup.alk(-374572288), this.msUseId);
            ld0.dlz(StringLookup.alk(-374470548), this.lkpCustomer.EditValue);
            ld0.dlz(StringLookup.alk(-374586843), this.txtCurrency.EditValue);
            ld0.dlz(StringLookup.alk(-374599582), this.txtRate.EditValue);
            ld0.dlz(StringLookup.alk(-374827102), this.txtTotal.EditValue);
            ld0.dlz(StringLookup.alk(-374827087), this.lkpAccount.EditValue);
            ld0.dlz(StringLookup.alk(-374827135), ValueConverter.wly(this.cboPayType.EditValue.ToString()));
            ld0.dlz(StringLookup.alk(-374810333), this.txtRefNo.Text);
            ld0.dlz(StringLookup.alk(-374600856), this.memRemark.EditValue.ToString());
            ld0.dlz(StringLookup.alk(-374601624), this.txtBranch.EditValue);
            ld0.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
            ld0.dlz(StringLookup.alk(-374827119), this.chkCleared.Checked);
            // The four-argument dly adds a match on the number column against msNoTrans, the
            // number as loaded. A renumbered record is therefore updated in place, with ls1
            // written as its new number.
            ld0.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), this.msNoTrans, string.Empty);
            ld0.dlz();
            ValueConverter.wlt(20);

            //rows removed from the grid
            this.nbConn.uf(StringLookup.alk(-374520854) + this.msDetailTable + StringLookup.alk(-374597804));
            this.nbConn.uf(StringLookup.alk(-374598005), this.msNoTrans);
            ltbdOld = null;
            int liRes = this.nbConn.uf(this.msDetailTable, ref ltbdOld);
            if (liRes > 0)
                return;

            liCount = 0;
            // Saved rows whose id is no longer in the grid (tca returns -1) get a delete statement
            // and negated diz amounts. Example: a removed row with payment 30 and discount 5 adds
            // diz(-5, -30).
            if (ltbdOld != null)
            {
                foreach (DataRow ldr in ltbdOld.Rows)
                {
                    lsId = ValueConverter.wmh(ldr[StringLookup.alk(-374597164)]);
                    if (ValueConverter.tca(ltbd, StringLookup.alk(-374597164), lsId) == -1)
                    {
                        ld0.dly(RecordWriter.BatchKind.delete, this.msDetailTable);
                        ld0.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lsId, string.Empty);
                        ld0.dlz();
                        ldbPay = ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]);
                        ldbDisc = ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]);
                        ls4 = ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]);
                        ls5 = ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]);
                        nbSumDyn.diz(ls4, ls5, ldbDisc * -1, ldbPay * -1, ref ld0);
                        liCount++;
                        ValueConverter.tca((double)ltbd.Rows.Count, liCount, 20, 20);
                    }
                }
            }

            //changed and added rows
            liCount = 0;
            // Rows with status alk(-374597910), set by grvItems_CellValueChanged, are updated, and
            // diz gets new minus old. Example: payment 40 to 55 and discount 10 to 0 gives
            // diz(-10, +15), with reference and alk(-374572288) taken from the old row. Rows with
            // status alk(-374597890) are inserted if paid; rows still at the loaded status are
            // left as saved.
            foreach (DataRow ldr in ltbd.Rows)
            {
                lsId = ValueConverter.wmh(ldr[StringLookup.alk(-374597164)]);
                if (ValueConverter.wmh(ldr[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
                {
                    ld0.dly(RecordWriter.BatchKind.update, this.msDetailTable);
                    ld0.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(ldr[StringLookup.alk(-374597164)]));
                    ld0.dlz(StringLookup.alk(-374597610), ls1);
                    ld0.dlz(StringLookup.alk(-374826803), ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]));
                    ld0.dlz(StringLookup.alk(-374572288), ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]));
                    ld0.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(ldr[StringLookup.alk(-374586843)]));
                    ld0.dlz(StringLookup.alk(-374826788), ValueConverter.wmi(ldr[StringLookup.alk(-374826788)]));
                    ld0.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(ldr[StringLookup.alk(-374802996)]));
                    ld0.dlz(StringLookup.alk(-374862052), ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]));
                    ld0.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(ldr[StringLookup.alk(-374826962)]));
                    ld0.dlz(StringLookup.alk(-374861974), ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]));
                    ld0.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                    ld0.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lsId, string.Empty);
                    ld0.dlz();

                    // wlz finds the saved row with the same id in ltbdOld, so the difference is
                    // taken against what the database held before this save.
                    ldrOld = ValueConverter.wlz(ltbdOld, StringLookup.alk(-374597164), lsId);
                    ldbPay = ValueConverter.wmi(ldrOld[StringLookup.alk(-374861974)]);
                    ldbDisc = ValueConverter.wmi(ldrOld[StringLookup.alk(-374862052)]);
                    ls4 = ValueConverter.wmh(ldrOld[StringLookup.alk(-374826803)]);
                    ls5 = ValueConverter.wmh(ldrOld[StringLookup.alk(-374572288)]);
                    ldbPay = ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]) - ldbPay;
                    ldbDisc = ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]) - ldbDisc;
                    nbSumDyn.diz(ls4, ls5, ldbDisc, ldbPay, ref ld0);
                }
                else if (ValueConverter.wmh(ldr[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
                {
                    ldbPay = ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]);
                    ldbDisc = ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]);
                    ls4 = ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]);
                    ls5 = ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]);
                    if (ldbPay > 0)
                    {
                        ld0.dly(RecordWriter.BatchKind.insert, this.msDetailTable);
                        ld0.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(ldr[StringLookup.alk(-374597164)]));
                        ld0.dlz(StringLookup.alk(-374597610), ls1);
                        ld0.dlz(StringLookup.alk(-374826803), ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]));
                        ld0.dlz(StringLookup.alk(-374572288), ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]));
                        ld0.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(ldr[StringLookup.alk(-374586843)]));
                        ld0.dlz(StringLookup.alk(-374826788), ValueConverter.wmi(ldr[StringLookup.alk(-374826788)]));
                        ld0.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(ldr[StringLookup.alk(-374802996)]));
                        ld0.dlz(StringLookup.alk(-374862052), ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]));
                        ld0.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(ldr[StringLookup.alk(-374826962)]));
                        ld0.dlz(StringLookup.alk(-374861974), ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]));
                        ld0.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
                        ld0.dlz();
                        nbSumDyn.diz(ls4, ls5, ldbDisc, ldbPay, ref ld0);
                    }
                }
                // liCount counts every grid row on this pass, unlike the insert path, which counts
                // only written rows.
                liCount++;
                ValueConverter.tca((double)ltbd.Rows.Count, liCount, 20, 80);
            }
            ltbdOld = null;

            if (!(this.msNoTrans.Equals(ls1)))
            {
                nbUser.vmz(msNoTrans, ls1, ref ld0);
            }

            // Success handling matches the insert path. On failure the state stays editRec so Save
            // remains enabled.
            ll0 = ld0.dly(out lsErr);
            ld0 = null;
            if (ll0 == 0)
            {
                this.msNoTrans = ls1;
                this.loadTransHeader(ls1);
                ls0 = string.Format(StringLookup.alk(-374597671), ls1);
                MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cformState = ValueConverter.EditMode.editRecStandBy;
                this.tipeFormLoad();
                this.reload_frame();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            }
            ls0 = string.Format(StringLookup.alk(-374536529), ls1);
            ErrorReporter.ShowTextDialog(ls0, lsErr);
        }
    }
    //end button save action

    //load transaction header
    private void loadTransHeader(string asId)
    {
        // Reads the header for asId. Header fields come from the first row only; with no rows
        // nothing changes and the mode is left as it was. After filling fields and details it sets
        // editRecStandBy, since the field assignments fire change handlers that would otherwise
        // flip the state back.
        this.nbConn.uf(StringLookup.alk(-374828849));
        this.nbConn.uf(StringLookup.alk(-374598005), asId);
        DataTable ltbd = null;
        int liRes = this.nbConn.uf(this.msDetailTable, ref ltbd);
        if (liRes > 0)
            return;

        if (ltbd != null && ltbd.Rows.Count > 0)
        {
            this.txtTransNo.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374597610)]);
            this.txtOperator.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374601691)]);
            this.dtTrans.EditValue = ValueConverter.tca(ltbd.Rows[0][StringLookup.alk(-374600762)]);
            this.lkpCustomer.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374470548)]);
            this.txtCurrency.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374586843)]);
            this.txtRate.EditValue = ValueConverter.wmi(ltbd.Rows[0][StringLookup.alk(-374599582)]);
            this.txtTotal.EditValue = ValueConverter.wmi(ltbd.Rows[0][StringLookup.alk(-374827102)]);
            this.lkpAccount.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374827087)]);
            // The stored payment type goes through tcc before it is put in the combo, and saving
            // passes the combo text back through wly.
            this.cboPayType.EditValue = ValueConverter.tcc(ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374827135)]));
            this.txtRefNo.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374810333)]);
            this.memRemark.EditValue = ValueConverter.wmh(ltbd.Rows[0][StringLookup.alk(-374600856)]);
            this.chkCleared.Checked = ValueConverter.wmm(ltbd.Rows[0][StringLookup.alk(-374827119)]);
            this.msNoTrans = asId;
            this.loadItemsDetail(asId);
            this.cformState = ValueConverter.EditMode.editRecStandBy;
            this.tipeFormLoad();
            this.ari_SelectionChanged(null, null);
        }
    }

    //load transaction detail
    private void loadItemsDetail(string asId)
    {
        // Builds the detail query from three alk parts with asId as its parameter. A positive uf
        // result returns before loadForm, leaving the grid as it was.
        DataTable ltbd;
        DataRow lrow;
        int i = 0;
        string asQuery = string.Empty;

        asQuery = StringLookup.alk(-374829048);
        asQuery += StringLookup.alk(-374829124);
        asQuery += StringLookup.alk(-374829278);
        nbConn.uf(asQuery);
        nbConn.uf(StringLookup.alk(-374598005), asId);

        ltbd = null;
        int liRes = nbConn.uf(this.msDetailTable, ref ltbd);
        if (liRes > 0)
            return;

        // Resets tblTemp and intCount so only the saved rows are shown.
        loadForm();
        if (ltbd != null)
        {
            for (i = 0; i < ltbd.Rows.Count; i++)
            {
                lrow = tblTemp.NewRow();
                lrow[StringLookup.alk(-374597164)] = ValueConverter.wmh(ltbd.Rows[i][StringLookup.alk(-374597164)]);
                // Loaded rows get the same status as fresh customer items, so unedited rows are
                // skipped by the edit save.
                lrow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                lrow[StringLookup.alk(-374826803)] = ValueConverter.wmh(ltbd.Rows[i][StringLookup.alk(-374826803)]);
                lrow[StringLookup.alk(-374600762)] = ValueConverter.tca(ltbd.Rows[i][StringLookup.alk(-374600762)]);
                lrow[StringLookup.alk(-374803193)] = ValueConverter.tca(ltbd.Rows[i][StringLookup.alk(-374803193)]);
                lrow[StringLookup.alk(-374572288)] = ValueConverter.wmh(ltbd.Rows[i][StringLookup.alk(-374572288)]);
                lrow[StringLookup.alk(-374586843)] = ValueConverter.wmh(ltbd.Rows[i][StringLookup.alk(-374586843)]);
                lrow[StringLookup.alk(-374826788)] = ValueConverter.wmh(ltbd.Rows[i][StringLookup.alk(-374826788)]);
                lrow[StringLookup.alk(-374802996)] = ValueConverter.wmi(ltbd.Rows[i][StringLookup.alk(-374802996)]);
                lrow[StringLookup.alk(-374862052)] = ValueConverter.wmi(ltbd.Rows[i][StringLookup.alk(-374862052)]);
                lrow[StringLookup.alk(-374826962)] = ValueConverter.wmi(ltbd.Rows[i][StringLookup.alk(-374826962)]);
                lrow[StringLookup.alk(-374861974)] = ValueConverter.wmi(ltbd.Rows[i][StringLookup.alk(-374861974)]);
                tblTemp.Rows.Add(lrow);
            }
        }
        grdItems.DataSource = tblTemp;
        // Recomputes txtTotal from the loaded rows; during loadTransHeader the state is not yet
        // standby, so the checkCformState inside changes nothing.
        this.calculateSum();
        ltbd = null;
    }

    //load open items of the customer
    private void loadCustomerItems(string asCustomerId)
    {
        // Replaces the grid contents with the open items of asCustomerId. Rows and binding are
        // cleared first, so an early return on a positive uf result leaves an empty, unbound grid.
        // Needs tblTemp to exist, which stripDataText's loadForm ensures.
        DataTable ldtbTemp;
        DataRow drTemp;
        double ldbAmount = 0;
        double ldbLess1 = 0;
        double ldbLess2 = 0;
        double ldbBalance = 0;
        double ldbRate = 0;
        string asQuery = string.Empty;
        string lsId = string.Empty;
        string lsRefNo = string.Empty;

        intCount = 0;
        tblTemp.Rows.Clear();
        grdItems.DataSource = null;
        asQuery += StringLookup.alk(-374829207);
        nbConn.uf(asQuery);
        nbConn.uf(StringLookup.alk(-374522443), asCustomerId);

        ldtbTemp = null;
        int liRes = this.nbConn.uf(StringLookup.alk(-374827773), ref ldtbTemp);
        if (liRes > 0)
            return;

        if (ldtbTemp != null)
        {
            for (int i = 0; i < ldtbTemp.Rows.Count; i++)
            {
                intCount++;
                lsRefNo = ValueConverter.wmh(ldtbTemp.Rows[i][StringLookup.alk(-374597610)]);
                // Id is the number, an alk separator, the operator text joined to the item
                // reference, the separator again, then the counter. Example: number T1, operator
                // OP, reference R9, third row gives T1<sep>OPR9<sep>3.
                lsId = this.txtTransNo.Text + StringLookup.alk(-374586280) + this.txtOperator.Text + lsRefNo + StringLookup.alk(-374586280) + intCount.ToString();
                ldbAmount = ValueConverter.wmi(ldtbTemp.Rows[i][StringLookup.alk(-374802996)]);
                ldbLess1 = ValueConverter.wmi(ldtbTemp.Rows[i][StringLookup.alk(-374862052)]);
                ldbLess2 = ValueConverter.wmi(ldtbTemp.Rows[i][StringLookup.alk(-374861974)]);
                // Remaining balance is the item amount minus two already-deducted amounts.
                // Example: 100 - 10 - 25 = 65. That remainder is stored as both amount and
                // balance, with discount and payment starting at 0.
                ldbBalance = ldbAmount - ldbLess1 - ldbLess2;
                ldbRate = ValueConverter.wmi(ldtbTemp.Rows[i][StringLookup.alk(-374826788)]);

                drTemp = tblTemp.NewRow();
                drTemp[StringLookup.alk(-374597164)] = lsId;
                drTemp[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                drTemp[StringLookup.alk(-374826803)] = lsRefNo;
                drTemp[StringLookup.alk(-374572288)] = ValueConverter.wmh(ldtbTemp.Rows[i][StringLookup.alk(-374572288)]);
                drTemp[StringLookup.alk(-374600762)] = ValueConverter.tca(ldtbTemp.Rows[i][StringLookup.alk(-374600762)]);
                drTemp[StringLookup.alk(-374803193)] = ValueConverter.tca(ldtbTemp.Rows[i][StringLookup.alk(-374803193)]);
                drTemp[StringLookup.alk(-374586843)] = ValueConverter.wmh(ldtbTemp.Rows[i][StringLookup.alk(-374586843)]);
                drTemp[StringLookup.alk(-374826788)] = ldbRate;
                drTemp[StringLookup.alk(-374802996)] = ldbBalance;
                drTemp[StringLookup.alk(-374862052)] = 0;
                drTemp[StringLookup.alk(-374826962)] = ldbBalance;
                drTemp[StringLookup.alk(-374861974)] = 0;
                tblTemp.Rows.Add(drTemp);
            }
            this.grdItems.DataSource = tblTemp;
        }
    }

    /// <summary>
    /// The rate editor is disabled when the currency text is empty or equals AppSettings.UserId,
    /// and enabled for any other currency text.
    /// </summary>
    private void checkRateEnabled()
    {
        if (this.txtCurrency.Text.Equals(AppSettings.UserId))
        {
            this.txtRate.Enabled = false;
        }
        else if (this.txtCurrency.Text.Equals(string.Empty))
        {
            this.txtRate.Enabled = false;
        }
        else
        {
            this.txtRate.Enabled = true;
        }
    }

    //delete transaction
    private void deleteTrans(bool abConfirm)
    {
        // Delete permission is only checked in the edit states. With abConfirm the question text
        // depends on whether the record is new or saved, and No cancels. A new record has nothing
        // stored, so only nbUser.wpn is called before switching to preview.
        RecordWriter ld0;
        string ls0;
        string ls1;
        int ll0;

        if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.editRecStandBy)
        {
            bool lbStatus = this.userLogin.jzt(StringLookup.alk(-374828901), PermissionChecker.AccessLevel.delete, true);
            if (!lbStatus)
                return;
        }

        ll0 = -1;
        ls0 = string.Empty;
        ls1 = this.txtTransNo.Text.Trim();

        if (abConfirm)
        {
            if (this.cformState == ValueConverter.EditMode.newRec)
                ls0 = string.Format(StringLookup.alk(-374804756), ls1);
            else if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.editRecStandBy)
                ls0 = string.Format(StringLookup.alk(-374517687), ls1);

            if (MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        ValueConverter.wlt(0);
        if (this.cformState == ValueConverter.EditMode.newRec)
        {
            ValueConverter.wlt(50);
            this.nbUser.wpn(this.msNoTrans);
            this.cformState = ValueConverter.EditMode.preview;
            this.tipeFormLoad();
            ValueConverter.wlt(100);
            return;
        }

        if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.editRecStandBy)
        {
            ld0 = new RecordWriter();
            string lsErr = string.Empty;
            // Balance reversals are queued ahead of the detail and header deletes in one batch, so
            // all of them are judged together by the final dly(out lsErr).
            this.reverseItemBalance(this.msNoTrans, ref ld0);
            ValueConverter.wlt(30);
            ld0.dly(RecordWriter.BatchKind.delete, this.msDetailTable);
            ld0.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), this.msNoTrans, string.Empty);
            ld0.dlz();
            ValueConverter.wlt(60);
            ld0.dly(RecordWriter.BatchKind.delete, this.msHeaderTable);
            ld0.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), this.msNoTrans, string.Empty);
            ld0.dlz();
            ValueConverter.wlt(100);
            ll0 = ld0.dly(out lsErr);
            ld0 = null;
            // On success the list form is refreshed, wpn is called with the number and the form
            // locks into preview. On failure the state is kept and the error text is shown.
            if (ll0 == 0)
            {
                this.reload_frame();
                this.nbUser.wpn(this.msNoTrans);
                this.cformState = ValueConverter.EditMode.preview;
                this.tipeFormLoad();
                return;
            }
            ls0 = string.Format(StringLookup.alk(-374804796), ls1);
            ErrorReporter.ShowTextDialog(ls0, lsErr);
        }
    }

    //reverse balances of the saved detail
    private void reverseItemBalance(string asTransNo, ref RecordWriter ard0)
    {
        // Reads the saved detail rows for asTransNo and adds negated diz amounts for each into the
        // caller's writer. Example: payment 40 and discount 5 add diz(-5, -40). A positive uf
        // result or a null table adds nothing.
        DataTable ltbd;
        string asQuery = string.Empty;
        double ldbPay = 0;
        double ldbDisc = 0;
        string ls4 = string.Empty;
        string ls5 = string.Empty;

        asQuery = StringLookup.alk(-374520854) + this.msDetailTable + StringLookup.alk(-374597804);
        this.nbConn.uf(asQuery);
        this.nbConn.uf(StringLookup.alk(-374598005), asTransNo);
        ltbd = null;
        int liRes = this.nbConn.uf(this.msDetailTable, ref ltbd);
        if (liRes > 0)
            return;
        if (ltbd == null)
            return;

        foreach (DataRow ldr in ltbd.Rows)
        {
            ldbPay = ValueConverter.wmi(ldr[StringLookup.alk(-374861974)]);
            ldbDisc = ValueConverter.wmi(ldr[StringLookup.alk(-374862052)]);
            ls4 = ValueConverter.wmh(ldr[StringLookup.alk(-374826803)]);
            ls5 = ValueConverter.wmh(ldr[StringLookup.alk(-374572288)]);
            this.nbSumDyn.diz(ls4, ls5, ldbDisc * -1, ldbPay * -1, ref ard0);
        }
    }

    /// <summary>
    /// When wly of the combo text equals the alk key, the reference is cleared and disabled, and
    /// cleared is checked and locked. Any other type re-enables the reference and unchecks and
    /// unlocks cleared, so each change of type resets that box.
    /// </summary>
    private void applyPayType()
    {
        string lsType = ValueConverter.wly(this.cboPayType.Text);
        if (lsType.Equals(StringLookup.alk(-374801518)))
        {
            this.txtRefNo.Enabled = false;
            this.txtRefNo.EditValue = string.Empty;
            this.chkCleared.Checked = true;
            this.chkCleared.Properties.ReadOnly = true;
            return;
        }
        this.txtRefNo.Enabled = true;
        this.chkCleared.Checked = false;
        this.chkCleared.Properties.ReadOnly = false;
    }

    /// <summary>
    /// Wrapped in the same tcb/tcc pair as delete around the save.
    /// </summary>
    private void btSave_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        this.saveTrans();
        ValueConverter.tcc();
    }

    //start item button action
    private void btNew_Click(object sender, EventArgs e)
    {
        // Needs the add permission. While the record is unsaved (newRec or editRec) it only shows
        // a message naming the current number and starts nothing new.
        bool lbStatus = this.userLogin.jzt(StringLookup.alk(-374828901), PermissionChecker.AccessLevel.add, true);
        if (!lbStatus) return;

        if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.newRec)
        {
            string ls0 = string.Format(StringLookup.alk(-374598408), this.txtTransNo.EditValue);
            MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // Switched to newRec before clearing, so the fields get the new-record setup, then given a
        // fresh number.
        this.cformState = ValueConverter.EditMode.newRec;
        this.stripDataText();
        this.tipeFormLoad();
        this.stripTrans();
    }

    private void btDelete_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb(); //hourglass
        this.deleteTrans(true);
        ValueConverter.tcc();
    }

    private void btClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    //remove selected item
    private void btRemoveItem_Click(object sender, EventArgs e)
    {
        // Only the first selected row is removed even though the grid allows multi-select. Any
        // exception while reading the selection leaves lsTrans empty, which returns quietly.
        // Removal is from the grid only; on an edit save the missing id is what queues the
        // database delete and balance reversal.
        int iRow = -1;
        string lsItemID = string.Empty;
        string lsTrans = string.Empty;

        try
        {
            iRow = this.grvItems.GetSelectedRows()[0];
            lsItemID = ((this.grvItems.GetRowCellValue(iRow, StringLookup.alk(-374597164))).ToString());
            lsTrans = ((this.grvItems.GetRowCellValue(iRow, StringLookup.alk(-374826803))).ToString());
        }
        catch (Exception) { }

        if (lsTrans.Equals(string.Empty))
            return;

        string ls0 = string.Format(StringLookup.alk(-374827754), lsTrans);
        if (MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.grvItems.DeleteRow(iRow);
            this.calculateSum();
        }
    }

    /// <summary>
    /// Empty handler; loadTransHeader calls it with nulls.
    /// </summary>
    private void ari_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
    }

    //action for gridview
    private void grvItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // A payment edit marks the row alk(-374597910) unless it already has alk(-374597890). A
        // discount edit also sets balance to amount minus the discount's absolute value: amount 65
        // with discount -5 gives 60. Payment is not taken out of the balance here. Every change
        // ends with calculateSum.
        object loValue = e.Value;
        double ldbFrm = 0;
        double ldbTo = 0;
        double ldbMargin = 0;
        string lsStatus;

        lsStatus = ((this.grvItems.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339))).ToString());
        if (e.Column.FieldName.Equals(StringLookup.alk(-374861974)))
        {
            if (!lsStatus.Equals(StringLookup.alk(-374597890)))
                this.grvItems.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910)); //action status
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374862052)))
        {
            ldbFrm = Convert.ToDouble(this.grvItems.GetRowCellValue(e.RowHandle, StringLookup.alk(-374802996)));
            ldbTo = Math.Abs(Convert.ToDouble(loValue));
            ldbMargin = ldbFrm - ldbTo;
            this.grvItems.SetRowCellValue(e.RowHandle, StringLookup.alk(-374826962), ldbMargin);
            if (!lsStatus.Equals(StringLookup.alk(-374597890)))
                this.grvItems.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910)); //action status
        }
        this.calculateSum();
    }

    /// <summary>
    /// Only payment edits are checked. A value above the row's balance is replaced by the balance
    /// after a message; e.g. balance 60 and typed 75 gives 60. If reading the focused column
    /// throws, lsField stays empty and nothing is checked.
    /// </summary>
    private void grvItems_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string ls0;
        string lsField = string.Empty;
        int iRow = -1;

        try
        {
            lsField = this.grvItems.FocusedColumn.FieldName;
            iRow = this.grvItems.FocusedRowHandle;
        }
        catch (Exception) { }

        if (lsField.Equals(StringLookup.alk(-374861974)))
        {
            double ldbBalance;
            double ldbValue = Convert.ToDouble(e.Value);
            ldbBalance = Convert.ToDouble(this.grvItems.GetRowCellValue(iRow, StringLookup.alk(-374826962)));
            if (ldbValue > ldbBalance)
            {
                ls0 = StringLookup.alk(-374827710);
                ls0 = ls0 + StringLookup.alk(-374827895) + ldbBalance.ToString(StringLookup.alk(-374582079)) + StringLookup.alk(-374586144);
                ls0 = ls0 + StringLookup.alk(-374827885) + ldbValue.ToString(StringLookup.alk(-374582079)) + StringLookup.alk(-374586144);
                ls0 += StringLookup.alk(-374827781);
                MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Value = ldbBalance;
            }
        }
    }

    /// <summary>
    /// When a row is committed, payment and discount are stored as absolute values, so -40 becomes
    /// 40.
    /// </summary>
    private void grvItems_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double ldbPay = Convert.ToDouble(this.grvItems.GetRowCellValue(e.RowHandle, StringLookup.alk(-374861974)));
        double ldbDisc = Convert.ToDouble(this.grvItems.GetRowCellValue(e.RowHandle, StringLookup.alk(-374862052)));
        ldbPay = Math.Abs(ldbPay);
        ldbDisc = Math.Abs(ldbDisc);
        this.grvItems.SetRowCellValue(e.RowHandle, StringLookup.alk(-374861974), ldbPay);
        this.grvItems.SetRowCellValue(e.RowHandle, StringLookup.alk(-374862052), ldbDisc);
    }

    /// <summary>
    /// Turns off the grid's context menus.
    /// </summary>
    private void grvItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// While editors are chosen for cells, a negative discount or payment is written back as its
    /// absolute value; DBNull cells are skipped.
    /// </summary>
    private void grvItems_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string lsField = e.Column.FieldName;
        int iRow = e.RowHandle;
        object loValue = e.CellValue;
        if (loValue == DBNull.Value)
            return;

        if (lsField.Equals(StringLookup.alk(-374862052)) || lsField.Equals(StringLookup.alk(-374861974)))
        {
            double ldbValue = 0;
            ldbValue = Convert.ToDouble(loValue);
            if (ldbValue < 0)
            {
                ldbValue = Math.Abs(ldbValue);
                this.grvItems.SetRowCellValue(iRow, lsField, ldbValue);
            }
        }
    }

    /// <summary>
    /// Runs once a second, as tmrClock is set up in InitializeComponent, and shows the time in the
    /// alk format.
    /// </summary>
    private void tmrClock_Tick(object sender, EventArgs e)
    {
        this.txtClock.Text = System.DateTime.Now.ToString(StringLookup.alk(-374598738));
    }

    /// <summary>
    /// Only unsaved states ask. Yes runs saveTrans but cancels the close even if the save succeeds,
    /// so the user closes again from editRecStandBy. Cancel keeps the form open. No on a new record
    /// calls deleteTrans(false) without a further question; No on editRec just closes.
    /// </summary>
    private void TransactionEntryForm2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (this.cformState == ValueConverter.EditMode.editRec || this.cformState == ValueConverter.EditMode.newRec)
        {
            string ls0 = string.Format(StringLookup.alk(-374598721), this.txtTransNo.EditValue);
            DialogResult dlgResult = MessageBox.Show(ls0, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                this.saveTrans();
                e.Cancel = true;
                return;
            }
            else if (dlgResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if ((dlgResult == DialogResult.No) && (this.cformState == ValueConverter.EditMode.newRec))
            {
                this.deleteTrans(false);
            }
        }
        ValueConverter.wlx(ValueConverter.taf);
    }

    //show another item
    private void btPreview_Click(object sender, EventArgs e)
    {
        // Opens ItemPickerForm modally with the trimmed number and msUseId; the using block
        // disposes it and its result is not read.
        string str1 = ((this.txtTransNo.Text).Trim());

        using (ItemPickerForm frmPicker = new ItemPickerForm(str1, this.msUseId))
        {
            frmPicker.ShowDialog();
        }
    }

    //load when changing ui
    private void txtTransNo_EditValueChanged(object sender, EventArgs e)
    {
        // Each header editor's change handler calls checkCformState so that any edit after a save
        // re-enables Save.
        this.checkCformState();
    }

    private void dtTrans_EditValueChanged(object sender, EventArgs e)
    {
        this.checkCformState();
    }

    /// <summary>
    /// After Shown, choosing a customer reloads that customer's open items, replacing any payments
    /// already entered in the grid.
    /// </summary>
    private void lkpCustomer_EditValueChanged(object sender, EventArgs e)
    {
        this.checkCformState();
        if (this.mbUserInvLoaded)
            this.loadCustomerItems(((this.lkpCustomer.EditValue)).ToString());
    }

    /// <summary>
    /// Forces the rate positive before recomputing the total, so a typed -4 counts as 4 in
    /// calculateSum.
    /// </summary>
    private void txtRate_EditValueChanged(object sender, EventArgs e)
    {
        this.txtRate.EditValue = Math.Abs(Convert.ToDouble(this.txtRate.EditValue));
        this.calculateSum();
        this.checkCformState();
    }

    private void memRemark_EditValueChanged(object sender, EventArgs e)
    {
        this.checkCformState();
    }

    private void txtRefNo_EditValueChanged(object sender, EventArgs e)
    {
        this.checkCformState();
    }

    private void chkCleared_CheckedChanged(object sender, EventArgs e)
    {
        this.checkCformState();
    }

    private void cboPayType_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.applyPayType();
        this.checkCformState();
    }

    /// <summary>
    /// Opens the customer handler to item loading only after Load and the first paint are done.
    /// </summary>
    private void TransactionEntryForm2_Shown(object sender, EventArgs e)
    {
        this.mbUserInvLoaded = true;
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
    /// control. Return sends the alk keystroke string through SendKeys. F9, F11, F12 and Ctrl+P act
    /// only when their button is enabled, so shortcuts follow the current mode. F11 and F12 are
    /// marked handled. Ctrl+End closes, End alone focuses the remark, PageDown toggles between grid
    /// and remark, and PageUp returns to the number.
    /// </summary>
    private void with_onKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        switch (e.KeyCode)
        {
            case Keys.F9: //new
                if (this.btNew.Enabled)
                    this.btNew_Click(null, null);
                break;
            case Keys.F11: // save
                e.Handled = true;
                if (this.btSave.Enabled)
                    this.btSave_Click(null, null);
                break;
            case Keys.F12: //delete
                e.Handled = true;
                if (this.btDelete.Enabled)
                    this.btDelete_Click(null, null);
                break;
            case Keys.P: //preview
                if (e.Control)
                    if (this.btPreview.Enabled)
                        this.btPreview_Click(null, null);
                break;
            case Keys.End: //close
                if (e.Control)
                    this.btClose_Click(null, null);
                else
                    if (this.memRemark.Enabled)
                        this.memRemark.Focus();
                break;
            case Keys.PageDown: //go to grid
                if (!this.grdItems.Focused)
                    this.grdItems.Focus();
                else
                    this.memRemark.Focus();
                break;
            case Keys.PageUp: //back from grid
                this.txtTransNo.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected row and stops there; every other key goes to the form's shortcut
    /// handler.
    /// </summary>
    private void grdItems_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.btRemoveItem_Click(null, null);
            return;
        }
        with_onKeyDown(sender, e);
    }

    //from search button
    private void btSearchCustomer_Click(object sender, EventArgs e)
    {
        // When vye returns 1 the customer list is refilled before the picked value is set, and
        // that customer's items are loaded. Any other result empties the customer.
        ItemPicker loPicker = new ItemPicker();
        int liResult = loPicker.vye();
        if (liResult == 1)
        {
            this.nbItemDyn.msv(this.lkpCustomer, StringLookup.alk(-374476925));
            this.lkpCustomer.EditValue = loPicker.gws();
            this.loadCustomerItems(loPicker.gws());
        }
        else
            this.lkpCustomer.EditValue = string.Empty;
    }

    /// <summary>
    /// Account drives currency through kad, and currency drives rate through weq. Setting txtRate
    /// also fires its own handler, and calculateSum runs again at the end with the new rate.
    /// </summary>
    private void lkpAccount_EditValueChanged(object sender, EventArgs e)
    {
        this.txtCurrency.EditValue = this.nbItem.kad(((this.lkpAccount.EditValue)).ToString());
        this.txtRate.EditValue = this.nbItemDyn.weq(((this.txtCurrency.Text)));

        this.checkRateEnabled();

        this.calculateSum();
    }

    /// <summary>
    /// Refills the account list each time the editor gets focus.
    /// </summary>
    private void lkpAccount_Enter(object sender, EventArgs e)
    {
        this.nbItem.kac(this.lkpAccount, string.Empty);
    }

    /// <summary>
    /// Each editor's Enter handler passes its own ValueConverter member to wlx; the buttons pass an
    /// empty string.
    /// </summary>
    private void txtTransNo_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }

    private void dtTrans_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }

    private void lkpCustomer_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tal);
    }

    private void txtRate_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tao);
    }

    private void grdItems_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tav);
    }

    private void memRemark_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    private void btRemoveItem_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void btNew_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void btSave_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void btDelete_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void btPreview_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void btClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    /// <summary>
    /// Disposes the components container, which owns tmrClock, before the base form.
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
    /// Container passed to tmrClock in InitializeComponent and disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl pnlButtons;
    private System.Windows.Forms.Panel pnlClose;
    private DevExpress.XtraEditors.SimpleButton btDelete;
    private DevExpress.XtraEditors.SimpleButton btClose;
    private DevExpress.XtraEditors.SimpleButton btSave;
    private DevExpress.XtraGrid.GridControl grdItems;
    private DevExpress.XtraGrid.Views.Grid.GridView grvItems;
    /// <summary>
    /// Two grid views that are set up in InitializeComponent but not added to grdItems' view
    /// collection; grvItems is the main view.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView grvSpare1;
    private DevExpress.XtraGrid.Views.Grid.GridView grvSpare2;
    private DevExpress.XtraEditors.DateEdit dtTrans;
    private DevExpress.XtraEditors.TextEdit txtTransNo;
    private DevExpress.XtraEditors.TextEdit txtClock;
    private DevExpress.XtraEditors.TextEdit txtBranch;
    private DevExpress.XtraEditors.TextEdit txtTotal;
    private DevExpress.XtraEditors.LabelControl lblTotal;
    private DevExpress.XtraGrid.Columns.GridColumn colRefNo;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
    private DevExpress.XtraGrid.Columns.GridColumn colBalance;
    private DevExpress.XtraEditors.SimpleButton btSearchCustomer;
    private DevExpress.XtraEditors.SimpleButton btPreview;
    private DevExpress.XtraEditors.SimpleButton btNew;
    private DevExpress.XtraEditors.MemoEdit memRemark;
    private DevExpress.XtraEditors.SimpleButton btRemoveItem;
    private DevExpress.XtraGrid.Columns.GridColumn colId;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private System.Windows.Forms.Timer tmrClock;
    private DevExpress.XtraEditors.TextEdit txtRate;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repDiscount;
    private DevExpress.XtraEditors.TextEdit txtOperator;
    private DevExpress.XtraEditors.LookUpEdit lkpCustomer;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Panel pnlTotal;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Panel pnlInfo;
    private DevExpress.XtraEditors.LabelControl lblTransNo;
    private DevExpress.XtraEditors.LabelControl lblCustomer;
    private DevExpress.XtraEditors.LabelControl lblDate;
    private DevExpress.XtraEditors.LabelControl lblRate;
    private DevExpress.XtraEditors.LabelControl lblCurrency;
    private DevExpress.XtraEditors.LabelControl lblBranch;
    private DevExpress.XtraEditors.LabelControl lblClock;
    private DevExpress.XtraEditors.LabelControl lblRemark;
    private DevExpress.XtraGrid.Columns.GridColumn colPayment;
    private DevExpress.XtraGrid.Columns.GridColumn colDate;
    private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repPayment;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
    private DevExpress.XtraEditors.LookUpEdit lkpAccount;
    private DevExpress.XtraEditors.LabelControl lblAccount;
    private DevExpress.XtraEditors.TextEdit txtCurrency;
    private DevExpress.XtraEditors.ComboBoxEdit cboPayType;
    private DevExpress.XtraEditors.LabelControl lblPayType;
    private DevExpress.XtraEditors.LabelControl lblRefNo;
    private DevExpress.XtraEditors.TextEdit txtRefNo;
    private DevExpress.XtraGrid.Columns.GridColumn colRate;
    private DevExpress.XtraEditors.LabelControl lblCleared;
    private DevExpress.XtraEditors.CheckEdit chkCleared;
    private DevExpress.XtraEditors.LabelControl lblOperator;

    /// <summary>
    /// Builds and lays out all controls and wires every event handler used above. Grid column
    /// FieldNames match the tblTemp keys from loadForm, and KeyPreview on the form lets
    /// with_onKeyDown serve as the shortcut handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionEntryForm2));
        this.lkpCustomer = new DevExpress.XtraEditors.LookUpEdit();
        this.txtOperator = new DevExpress.XtraEditors.TextEdit();
        this.txtRate = new DevExpress.XtraEditors.TextEdit();
        this.btRemoveItem = new DevExpress.XtraEditors.SimpleButton();
        this.memRemark = new DevExpress.XtraEditors.MemoEdit();
        this.lblTotal = new DevExpress.XtraEditors.LabelControl();
        this.btSearchCustomer = new DevExpress.XtraEditors.SimpleButton();
        this.txtTotal = new DevExpress.XtraEditors.TextEdit();
        this.txtBranch = new DevExpress.XtraEditors.TextEdit();
        this.txtClock = new DevExpress.XtraEditors.TextEdit();
        this.dtTrans = new DevExpress.XtraEditors.DateEdit();
        this.txtTransNo = new DevExpress.XtraEditors.TextEdit();
        this.grdItems = new DevExpress.XtraGrid.GridControl();
        this.grvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRefNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repDiscount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPayment = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repPayment = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
        this.btNew = new DevExpress.XtraEditors.SimpleButton();
        this.btPreview = new DevExpress.XtraEditors.SimpleButton();
        this.btDelete = new DevExpress.XtraEditors.SimpleButton();
        this.pnlClose = new System.Windows.Forms.Panel();
        this.btClose = new DevExpress.XtraEditors.SimpleButton();
        this.btSave = new DevExpress.XtraEditors.SimpleButton();
        this.grvSpare1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.grvSpare2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.tmrClock = new System.Windows.Forms.Timer(this.components);
        this.pnlBottom = new System.Windows.Forms.Panel();
        this.lblRemark = new DevExpress.XtraEditors.LabelControl();
        this.pnlTotal = new System.Windows.Forms.Panel();
        this.lblCleared = new DevExpress.XtraEditors.LabelControl();
        this.chkCleared = new DevExpress.XtraEditors.CheckEdit();
        this.lblRefNo = new DevExpress.XtraEditors.LabelControl();
        this.txtRefNo = new DevExpress.XtraEditors.TextEdit();
        this.lblPayType = new DevExpress.XtraEditors.LabelControl();
        this.cboPayType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.pnlHeader = new System.Windows.Forms.Panel();
        this.txtCurrency = new DevExpress.XtraEditors.TextEdit();
        this.lblAccount = new DevExpress.XtraEditors.LabelControl();
        this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.lblRate = new DevExpress.XtraEditors.LabelControl();
        this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
        this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
        this.lblDate = new DevExpress.XtraEditors.LabelControl();
        this.lblTransNo = new DevExpress.XtraEditors.LabelControl();
        this.pnlInfo = new System.Windows.Forms.Panel();
        this.lblOperator = new DevExpress.XtraEditors.LabelControl();
        this.lblBranch = new DevExpress.XtraEditors.LabelControl();
        this.lblClock = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.lkpCustomer.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtOperator.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memRemark.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtClock.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTrans.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTrans.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTransNo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repDiscount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repPayment)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
        this.pnlButtons.SuspendLayout();
        this.pnlClose.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grvSpare1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvSpare2)).BeginInit();
        this.pnlBottom.SuspendLayout();
        this.pnlTotal.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkCleared.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRefNo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).BeginInit();
        this.pnlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpAccount.Properties)).BeginInit();
        this.pnlInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // lkpCustomer
        // 
        this.lkpCustomer.Location = new System.Drawing.Point(82, 32);
        this.lkpCustomer.Name = StringLookup.alk(-374460914);
        this.lkpCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpCustomer.Properties.NullText = string.Empty;
        this.lkpCustomer.Size = new System.Drawing.Size(129, 20);
        this.lkpCustomer.TabIndex = 2;
        this.lkpCustomer.EditValueChanged += new System.EventHandler(this.lkpCustomer_EditValueChanged);
        this.lkpCustomer.Enter += new System.EventHandler(this.lkpCustomer_Enter);
        // 
        // txtOperator
        // 
        this.txtOperator.Enabled = false;
        this.txtOperator.Location = new System.Drawing.Point(56, 55);
        this.txtOperator.Name = StringLookup.alk(-374599294);
        this.txtOperator.Size = new System.Drawing.Size(63, 20);
        this.txtOperator.TabIndex = 1;
        // 
        // txtRate
        // 
        this.txtRate.Location = new System.Drawing.Point(330, 56);
        this.txtRate.Name = StringLookup.alk(-374602010);
        this.txtRate.Properties.Appearance.Options.UseTextOptions = true;
        this.txtRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtRate.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.txtRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtRate.Properties.Mask.EditMask = StringLookup.alk(-374601990);
        this.txtRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtRate.Properties.ValidateOnEnterKey = true;
        this.txtRate.Size = new System.Drawing.Size(126, 20);
        this.txtRate.TabIndex = 6;
        this.txtRate.EditValueChanged += new System.EventHandler(this.txtRate_EditValueChanged);
        this.txtRate.Enter += new System.EventHandler(this.txtRate_Enter);
        // 
        // btRemoveItem
        // 
        this.btRemoveItem.Location = new System.Drawing.Point(5, 6);
        this.btRemoveItem.Name = StringLookup.alk(-374598716);
        this.btRemoveItem.Size = new System.Drawing.Size(81, 23);
        this.btRemoveItem.TabIndex = 0;
        this.btRemoveItem.TabStop = false;
        this.btRemoveItem.Text = StringLookup.alk(-374598865);
        this.btRemoveItem.Click += new System.EventHandler(this.btRemoveItem_Click);
        this.btRemoveItem.Enter += new System.EventHandler(this.btRemoveItem_Enter);
        // 
        // memRemark
        // 
        this.memRemark.Location = new System.Drawing.Point(169, 6);
        this.memRemark.Name = StringLookup.alk(-374601998);
        this.memRemark.Properties.ValidateOnEnterKey = true;
        this.memRemark.Size = new System.Drawing.Size(265, 37);
        this.memRemark.TabIndex = 2;
        this.memRemark.EditValueChanged += new System.EventHandler(this.memRemark_EditValueChanged);
        this.memRemark.Enter += new System.EventHandler(this.memRemark_Enter);
        // 
        // lblTotal
        // 
        this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTotal.Location = new System.Drawing.Point(9, 9);
        this.lblTotal.Name = StringLookup.alk(-374583815);
        this.lblTotal.Size = new System.Drawing.Size(62, 13);
        this.lblTotal.TabIndex = 29;
        this.lblTotal.Text = StringLookup.alk(-374827970);
        // 
        // btSearchCustomer
        // 
        this.btSearchCustomer.Image = ImageResources.GetImage095();
        this.btSearchCustomer.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btSearchCustomer.Location = new System.Drawing.Point(215, 30);
        this.btSearchCustomer.Name = StringLookup.alk(-374806091);
        this.btSearchCustomer.Size = new System.Drawing.Size(28, 24);
        this.btSearchCustomer.TabIndex = 3;
        this.btSearchCustomer.TabStop = false;
        this.btSearchCustomer.Click += new System.EventHandler(this.btSearchCustomer_Click);
        // 
        // txtTotal
        // 
        this.txtTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtTotal.Location = new System.Drawing.Point(78, 6);
        this.txtTotal.Name = StringLookup.alk(-374828022);
        this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtTotal.Properties.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtTotal.Properties.Mask.EditMask = StringLookup.alk(-374582079);
        this.txtTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtTotal.Size = new System.Drawing.Size(139, 20);
        this.txtTotal.TabIndex = 0;
        this.txtTotal.TabStop = false;
        // 
        // txtBranch
        // 
        this.txtBranch.Enabled = false;
        this.txtBranch.Location = new System.Drawing.Point(56, 32);
        this.txtBranch.Name = StringLookup.alk(-374598852);
        this.txtBranch.Size = new System.Drawing.Size(63, 20);
        this.txtBranch.TabIndex = 1;
        // 
        // txtClock
        // 
        this.txtClock.Enabled = false;
        this.txtClock.Location = new System.Drawing.Point(56, 9);
        this.txtClock.Name = StringLookup.alk(-374598864);
        this.txtClock.Size = new System.Drawing.Size(63, 20);
        this.txtClock.TabIndex = 0;
        // 
        // dtTrans
        // 
        this.dtTrans.EditValue = null;
        this.dtTrans.Location = new System.Drawing.Point(537, 32);
        this.dtTrans.Name = StringLookup.alk(-374599362);
        this.dtTrans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtTrans.Properties.ValidateOnEnterKey = true;
        this.dtTrans.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtTrans.Size = new System.Drawing.Size(104, 20);
        this.dtTrans.TabIndex = 8;
        this.dtTrans.EditValueChanged += new System.EventHandler(this.dtTrans_EditValueChanged);
        this.dtTrans.Enter += new System.EventHandler(this.dtTrans_Enter);
        // 
        // txtTransNo
        // 
        this.txtTransNo.Location = new System.Drawing.Point(82, 9);
        this.txtTransNo.Name = StringLookup.alk(-374599215);
        this.txtTransNo.Properties.MaxLength = 46;
        this.txtTransNo.Properties.ValidateOnEnterKey = true;
        this.txtTransNo.Size = new System.Drawing.Size(129, 20);
        this.txtTransNo.TabIndex = 0;
        this.txtTransNo.EditValueChanged += new System.EventHandler(this.txtTransNo_EditValueChanged);
        this.txtTransNo.Enter += new System.EventHandler(this.txtTransNo_Enter);
        // 
        // grdItems
        // 
        this.grdItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdItems.Location = new System.Drawing.Point(0, 83);
        this.grdItems.MainView = this.grvItems;
        this.grdItems.Name = StringLookup.alk(-374599410);
        this.grdItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDiscount,
            this.repPayment});
        this.grdItems.Size = new System.Drawing.Size(775, 245);
        this.grdItems.TabIndex = 1;
        this.grdItems.TabStop = false;
        this.grdItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvItems});
        this.grdItems.Enter += new System.EventHandler(this.grdItems_Enter);
        this.grdItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdItems_KeyDown);
        // 
        // grvItems
        // 
        this.grvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colStatus,
            this.colRefNo,
            this.colDate,
            this.colDueDate,
            this.colCurrency,
            this.colRate,
            this.colAmount,
            this.colDiscount,
            this.colBalance,
            this.colPayment});
        this.grvItems.GridControl = this.grdItems;
        this.grvItems.Name = StringLookup.alk(-374599423);
        this.grvItems.OptionsSelection.MultiSelect = true;
        this.grvItems.OptionsView.ShowGroupPanel = false;
        this.grvItems.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvItems_CustomRowCellEdit);
        this.grvItems.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grvItems_PopupMenuShowing);
        this.grvItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvItems_CellValueChanged);
        this.grvItems.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grvItems_ValidateRow);
        this.grvItems.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvItems_ValidatingEditor);
        // 
        // colId
        // 
        this.colId.Caption = StringLookup.alk(-374599405);
        this.colId.FieldName = StringLookup.alk(-374597164);
        this.colId.Name = StringLookup.alk(-374599325);
        this.colId.Width = 32;
        // 
        // colStatus
        // 
        this.colStatus.Caption = StringLookup.alk(-374599311);
        this.colStatus.FieldName = StringLookup.alk(-374597339);
        this.colStatus.Name = StringLookup.alk(-374599358);
        this.colStatus.Width = 30;
        // 
        // colRefNo
        // 
        this.colRefNo.AppearanceHeader.Options.UseTextOptions = true;
        this.colRefNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRefNo.Caption = StringLookup.alk(-374600725);
        this.colRefNo.FieldName = StringLookup.alk(-374826803);
        this.colRefNo.Name = StringLookup.alk(-374828008);
        this.colRefNo.OptionsColumn.AllowEdit = false;
        this.colRefNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRefNo.OptionsColumn.ReadOnly = true;
        this.colRefNo.OptionsFilter.AllowAutoFilter = false;
        this.colRefNo.OptionsFilter.AllowFilter = false;
        this.colRefNo.Visible = true;
        this.colRefNo.VisibleIndex = 0;
        this.colRefNo.Width = 100;
        // 
        // colDate
        // 
        this.colDate.AppearanceCell.Options.UseTextOptions = true;
        this.colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDate.Caption = StringLookup.alk(-374600762);
        this.colDate.FieldName = StringLookup.alk(-374600762);
        this.colDate.Name = StringLookup.alk(-374600744);
        this.colDate.OptionsColumn.AllowEdit = false;
        this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.colDate.OptionsFilter.AllowAutoFilter = false;
        this.colDate.OptionsFilter.AllowFilter = false;
        this.colDate.Visible = true;
        this.colDate.VisibleIndex = 1;
        this.colDate.Width = 62;
        // 
        // colDueDate
        // 
        this.colDueDate.AppearanceCell.Options.UseTextOptions = true;
        this.colDueDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDueDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDueDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDueDate.Caption = StringLookup.alk(-374827936);
        this.colDueDate.FieldName = StringLookup.alk(-374803193);
        this.colDueDate.Name = StringLookup.alk(-374827953);
        this.colDueDate.OptionsColumn.AllowEdit = false;
        this.colDueDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.colDueDate.OptionsFilter.AllowAutoFilter = false;
        this.colDueDate.OptionsFilter.AllowFilter = false;
        this.colDueDate.Visible = true;
        this.colDueDate.VisibleIndex = 2;
        this.colDueDate.Width = 70;
        // 
        // colCurrency
        // 
        this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
        this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCurrency.Caption = StringLookup.alk(-374574550);
        this.colCurrency.FieldName = StringLookup.alk(-374586843);
        this.colCurrency.Name = StringLookup.alk(-374827939);
        this.colCurrency.OptionsColumn.AllowEdit = false;
        this.colCurrency.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCurrency.OptionsFilter.AllowAutoFilter = false;
        this.colCurrency.OptionsFilter.AllowFilter = false;
        this.colCurrency.Visible = true;
        this.colCurrency.VisibleIndex = 3;
        this.colCurrency.Width = 65;
        // 
        // colRate
        // 
        this.colRate.AppearanceHeader.Options.UseTextOptions = true;
        this.colRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRate.Caption = StringLookup.alk(-374599582);
        this.colRate.FieldName = StringLookup.alk(-374826788);
        this.colRate.Name = StringLookup.alk(-374599561);
        this.colRate.OptionsColumn.AllowEdit = false;
        this.colRate.OptionsColumn.AllowFocus = false;
        this.colRate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRate.OptionsFilter.AllowAutoFilter = false;
        this.colRate.OptionsFilter.AllowFilter = false;
        this.colRate.Visible = true;
        this.colRate.VisibleIndex = 4;
        this.colRate.Width = 59;
        // 
        // colAmount
        // 
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount.Caption = StringLookup.alk(-374409822);
        this.colAmount.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAmount.FieldName = StringLookup.alk(-374802996);
        this.colAmount.Name = StringLookup.alk(-374828114);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 5;
        this.colAmount.Width = 92;
        // 
        // colDiscount
        // 
        this.colDiscount.AppearanceHeader.Options.UseTextOptions = true;
        this.colDiscount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDiscount.Caption = StringLookup.alk(-374521268);
        this.colDiscount.ColumnEdit = this.repDiscount;
        this.colDiscount.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colDiscount.FieldName = StringLookup.alk(-374862052);
        this.colDiscount.Name = StringLookup.alk(-374478673);
        this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDiscount.OptionsFilter.AllowAutoFilter = false;
        this.colDiscount.OptionsFilter.AllowFilter = false;
        this.colDiscount.Visible = true;
        this.colDiscount.VisibleIndex = 6;
        this.colDiscount.Width = 92;
        // 
        // repDiscount
        // 
        this.repDiscount.AutoHeight = false;
        this.repDiscount.Mask.EditMask = StringLookup.alk(-374582079);
        this.repDiscount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repDiscount.Name = StringLookup.alk(-374806340);
        // 
        // colBalance
        // 
        this.colBalance.AppearanceHeader.Options.UseTextOptions = true;
        this.colBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colBalance.Caption = StringLookup.alk(-374600381);
        this.colBalance.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colBalance.FieldName = StringLookup.alk(-374826962);
        this.colBalance.Name = StringLookup.alk(-374398700);
        this.colBalance.OptionsColumn.AllowEdit = false;
        this.colBalance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colBalance.OptionsColumn.ReadOnly = true;
        this.colBalance.OptionsFilter.AllowAutoFilter = false;
        this.colBalance.OptionsFilter.AllowFilter = false;
        this.colBalance.Visible = true;
        this.colBalance.VisibleIndex = 7;
        this.colBalance.Width = 98;
        // 
        // colPayment
        // 
        this.colPayment.AppearanceHeader.Options.UseTextOptions = true;
        this.colPayment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPayment.Caption = StringLookup.alk(-374828099);
        this.colPayment.ColumnEdit = this.repPayment;
        this.colPayment.FieldName = StringLookup.alk(-374861974);
        this.colPayment.Name = StringLookup.alk(-374828150);
        this.colPayment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPayment.OptionsFilter.AllowAutoFilter = false;
        this.colPayment.OptionsFilter.AllowFilter = false;
        this.colPayment.Visible = true;
        this.colPayment.VisibleIndex = 8;
        this.colPayment.Width = 116;
        // 
        // repPayment
        // 
        this.repPayment.AutoHeight = false;
        this.repPayment.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.repPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repPayment.Mask.EditMask = StringLookup.alk(-374582079);
        this.repPayment.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repPayment.Name = StringLookup.alk(-374828137);
        // 
        // pnlButtons
        // 
        this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnlButtons.Controls.Add(this.btNew);
        this.pnlButtons.Controls.Add(this.btPreview);
        this.pnlButtons.Controls.Add(this.btDelete);
        this.pnlButtons.Controls.Add(this.pnlClose);
        this.pnlButtons.Controls.Add(this.btSave);
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlButtons.Location = new System.Drawing.Point(0, 55);
        this.pnlButtons.Name = StringLookup.alk(-374598907);
        this.pnlButtons.Size = new System.Drawing.Size(775, 36);
        this.pnlButtons.TabIndex = 4;
        // 
        // btNew
        // 
        this.btNew.Image = ImageResources.GetImage004();
        this.btNew.Location = new System.Drawing.Point(7, 6);
        this.btNew.Name = StringLookup.alk(-374598884);
        this.btNew.Size = new System.Drawing.Size(84, 24);
        this.btNew.TabIndex = 0;
        this.btNew.Text = StringLookup.alk(-374598804);
        this.btNew.Click += new System.EventHandler(this.btNew_Click);
        this.btNew.Enter += new System.EventHandler(this.btNew_Enter);
        // 
        // btPreview
        // 
        this.btPreview.Image = ImageResources.GetImage120();
        this.btPreview.Location = new System.Drawing.Point(277, 6);
        this.btPreview.Name = StringLookup.alk(-374598785);
        this.btPreview.Size = new System.Drawing.Size(84, 24);
        this.btPreview.TabIndex = 3;
        this.btPreview.Text = StringLookup.alk(-374598800);
        this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
        this.btPreview.Enter += new System.EventHandler(this.btPreview_Enter);
        // 
        // btDelete
        // 
        this.btDelete.Image = ImageResources.GetImage008();
        this.btDelete.Location = new System.Drawing.Point(187, 6);
        this.btDelete.Name = StringLookup.alk(-374583904);
        this.btDelete.Size = new System.Drawing.Size(84, 24);
        this.btDelete.TabIndex = 2;
        this.btDelete.Text = StringLookup.alk(-374583887);
        this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
        this.btDelete.Enter += new System.EventHandler(this.btDelete_Enter);
        // 
        // pnlClose
        // 
        this.pnlClose.Controls.Add(this.btClose);
        this.pnlClose.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlClose.Location = new System.Drawing.Point(673, 0);
        this.pnlClose.Name = StringLookup.alk(-374598844);
        this.pnlClose.Size = new System.Drawing.Size(102, 36);
        this.pnlClose.TabIndex = 5;
        // 
        // btClose
        // 
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.btClose.Location = new System.Drawing.Point(12, 6);
        this.btClose.Name = StringLookup.alk(-374574434);
        this.btClose.Size = new System.Drawing.Size(84, 24);
        this.btClose.TabIndex = 0;
        this.btClose.Text = StringLookup.alk(-374582789);
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        this.btClose.Enter += new System.EventHandler(this.btClose_Enter);
        // 
        // btSave
        // 
        this.btSave.Image = ImageResources.GetImage137();
        this.btSave.Location = new System.Drawing.Point(97, 6);
        this.btSave.Name = StringLookup.alk(-374573054);
        this.btSave.Size = new System.Drawing.Size(84, 24);
        this.btSave.TabIndex = 1;
        this.btSave.Text = StringLookup.alk(-374573038);
        this.btSave.Click += new System.EventHandler(this.btSave_Click);
        this.btSave.Enter += new System.EventHandler(this.btSave_Enter);
        // 
        // grvSpare1
        // 
        this.grvSpare1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.grvSpare1.Name = StringLookup.alk(-374598821);
        this.grvSpare1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grvSpare1.OptionsView.ShowGroupPanel = false;
        // 
        // grvSpare2
        // 
        this.grvSpare2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.grvSpare2.Name = StringLookup.alk(-374599007);
        this.grvSpare2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grvSpare2.OptionsView.ShowGroupPanel = false;
        // 
        // tmrClock
        // 
        this.tmrClock.Enabled = true;
        this.tmrClock.Interval = 1000;
        this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
        // 
        // pnlBottom
        // 
        this.pnlBottom.Controls.Add(this.lblRemark);
        this.pnlBottom.Controls.Add(this.pnlTotal);
        this.pnlBottom.Controls.Add(this.pnlButtons);
        this.pnlBottom.Controls.Add(this.btRemoveItem);
        this.pnlBottom.Controls.Add(this.memRemark);
        this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlBottom.Location = new System.Drawing.Point(0, 328);
        this.pnlBottom.Name = StringLookup.alk(-374598991);
        this.pnlBottom.Size = new System.Drawing.Size(775, 91);
        this.pnlBottom.TabIndex = 2;
        // 
        // lblRemark
        // 
        this.lblRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRemark.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRemark.Location = new System.Drawing.Point(90, 8);
        this.lblRemark.Name = StringLookup.alk(-374599162);
        this.lblRemark.Size = new System.Drawing.Size(76, 13);
        this.lblRemark.TabIndex = 60;
        this.lblRemark.Text = StringLookup.alk(-374599151);
        // 
        // pnlTotal
        // 
        this.pnlTotal.Controls.Add(this.lblCleared);
        this.pnlTotal.Controls.Add(this.chkCleared);
        this.pnlTotal.Controls.Add(this.txtTotal);
        this.pnlTotal.Controls.Add(this.lblTotal);
        this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlTotal.Location = new System.Drawing.Point(547, 0);
        this.pnlTotal.Name = StringLookup.alk(-374599032);
        this.pnlTotal.Size = new System.Drawing.Size(228, 55);
        this.pnlTotal.TabIndex = 3;
        // 
        // lblCleared
        // 
        this.lblCleared.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCleared.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblCleared.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCleared.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCleared.Location = new System.Drawing.Point(10, 33);
        this.lblCleared.Name = StringLookup.alk(-374584190);
        this.lblCleared.Size = new System.Drawing.Size(62, 13);
        this.lblCleared.TabIndex = 33;
        this.lblCleared.Text = StringLookup.alk(-374828062);
        // 
        // chkCleared
        // 
        this.chkCleared.Location = new System.Drawing.Point(76, 31);
        this.chkCleared.Name = StringLookup.alk(-374828044);
        this.chkCleared.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkCleared.Properties.Appearance.Options.UseFont = true;
        this.chkCleared.Properties.Caption = string.Empty;
        this.chkCleared.Size = new System.Drawing.Size(26, 19);
        this.chkCleared.TabIndex = 32;
        this.chkCleared.CheckedChanged += new System.EventHandler(this.chkCleared_CheckedChanged);
        // 
        // lblRefNo
        // 
        this.lblRefNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRefNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRefNo.Location = new System.Drawing.Point(462, 59);
        this.lblRefNo.Name = StringLookup.alk(-374573310);
        this.lblRefNo.Size = new System.Drawing.Size(69, 13);
        this.lblRefNo.TabIndex = 35;
        this.lblRefNo.Text = StringLookup.alk(-374828090);
        // 
        // txtRefNo
        // 
        this.txtRefNo.Location = new System.Drawing.Point(537, 56);
        this.txtRefNo.Name = StringLookup.alk(-374806406);
        this.txtRefNo.Properties.ValidateOnEnterKey = true;
        this.txtRefNo.Size = new System.Drawing.Size(104, 20);
        this.txtRefNo.TabIndex = 9;
        this.txtRefNo.EditValueChanged += new System.EventHandler(this.txtRefNo_EditValueChanged);
        // 
        // lblPayType
        // 
        this.lblPayType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPayType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPayType.Location = new System.Drawing.Point(462, 12);
        this.lblPayType.Name = StringLookup.alk(-374584047);
        this.lblPayType.Size = new System.Drawing.Size(69, 13);
        this.lblPayType.TabIndex = 31;
        this.lblPayType.Text = StringLookup.alk(-374828072);
        // 
        // cboPayType
        // 
        this.cboPayType.Location = new System.Drawing.Point(537, 9);
        this.cboPayType.Name = StringLookup.alk(-374828251);
        this.cboPayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboPayType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboPayType.Size = new System.Drawing.Size(104, 20);
        this.cboPayType.TabIndex = 7;
        this.cboPayType.SelectedIndexChanged += new System.EventHandler(this.cboPayType_SelectedIndexChanged);
        // 
        // pnlHeader
        // 
        this.pnlHeader.Controls.Add(this.lblRefNo);
        this.pnlHeader.Controls.Add(this.txtCurrency);
        this.pnlHeader.Controls.Add(this.txtRefNo);
        this.pnlHeader.Controls.Add(this.lblAccount);
        this.pnlHeader.Controls.Add(this.lblPayType);
        this.pnlHeader.Controls.Add(this.lkpAccount);
        this.pnlHeader.Controls.Add(this.cboPayType);
        this.pnlHeader.Controls.Add(this.lblRate);
        this.pnlHeader.Controls.Add(this.lblCurrency);
        this.pnlHeader.Controls.Add(this.lblCustomer);
        this.pnlHeader.Controls.Add(this.lblDate);
        this.pnlHeader.Controls.Add(this.lblTransNo);
        this.pnlHeader.Controls.Add(this.pnlInfo);
        this.pnlHeader.Controls.Add(this.txtTransNo);
        this.pnlHeader.Controls.Add(this.dtTrans);
        this.pnlHeader.Controls.Add(this.lkpCustomer);
        this.pnlHeader.Controls.Add(this.txtRate);
        this.pnlHeader.Controls.Add(this.btSearchCustomer);
        this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlHeader.Location = new System.Drawing.Point(0, 0);
        this.pnlHeader.Name = StringLookup.alk(-374574119);
        this.pnlHeader.Size = new System.Drawing.Size(775, 83);
        this.pnlHeader.TabIndex = 0;
        // 
        // txtCurrency
        // 
        this.txtCurrency.Location = new System.Drawing.Point(330, 32);
        this.txtCurrency.Name = StringLookup.alk(-374508322);
        this.txtCurrency.Size = new System.Drawing.Size(126, 20);
        this.txtCurrency.TabIndex = 5;
        // 
        // lblAccount
        // 
        this.lblAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAccount.Location = new System.Drawing.Point(256, 12);
        this.lblAccount.Name = StringLookup.alk(-374584007);
        this.lblAccount.Size = new System.Drawing.Size(68, 13);
        this.lblAccount.TabIndex = 62;
        this.lblAccount.Text = StringLookup.alk(-374602281);
        // 
        // lkpAccount
        // 
        this.lkpAccount.Location = new System.Drawing.Point(330, 9);
        this.lkpAccount.Name = StringLookup.alk(-374596907);
        this.lkpAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpAccount.Properties.NullText = string.Empty;
        this.lkpAccount.Size = new System.Drawing.Size(126, 20);
        this.lkpAccount.TabIndex = 4;
        this.lkpAccount.EditValueChanged += new System.EventHandler(this.lkpAccount_EditValueChanged);
        this.lkpAccount.Enter += new System.EventHandler(this.lkpAccount_Enter);
        // 
        // lblRate
        // 
        this.lblRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRate.Location = new System.Drawing.Point(256, 58);
        this.lblRate.Name = StringLookup.alk(-374602459);
        this.lblRate.Size = new System.Drawing.Size(68, 13);
        this.lblRate.TabIndex = 60;
        this.lblRate.Text = StringLookup.alk(-374602438);
        // 
        // lblCurrency
        // 
        this.lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCurrency.Location = new System.Drawing.Point(256, 35);
        this.lblCurrency.Name = StringLookup.alk(-374573127);
        this.lblCurrency.Size = new System.Drawing.Size(68, 13);
        this.lblCurrency.TabIndex = 59;
        this.lblCurrency.Text = StringLookup.alk(-374573170);
        // 
        // lblCustomer
        // 
        this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCustomer.Location = new System.Drawing.Point(4, 35);
        this.lblCustomer.Name = StringLookup.alk(-374548748);
        this.lblCustomer.Size = new System.Drawing.Size(76, 13);
        this.lblCustomer.TabIndex = 57;
        this.lblCustomer.Text = StringLookup.alk(-374427473);
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDate.Location = new System.Drawing.Point(462, 35);
        this.lblDate.Name = StringLookup.alk(-374599042);
        this.lblDate.Size = new System.Drawing.Size(69, 13);
        this.lblDate.TabIndex = 56;
        this.lblDate.Text = StringLookup.alk(-374599094);
        // 
        // lblTransNo
        // 
        this.lblTransNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTransNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTransNo.Location = new System.Drawing.Point(4, 12);
        this.lblTransNo.Name = StringLookup.alk(-374572992);
        this.lblTransNo.Size = new System.Drawing.Size(76, 13);
        this.lblTransNo.TabIndex = 55;
        this.lblTransNo.Text = StringLookup.alk(-374599078);
        // 
        // pnlInfo
        // 
        this.pnlInfo.Controls.Add(this.lblOperator);
        this.pnlInfo.Controls.Add(this.lblBranch);
        this.pnlInfo.Controls.Add(this.lblClock);
        this.pnlInfo.Controls.Add(this.txtClock);
        this.pnlInfo.Controls.Add(this.txtBranch);
        this.pnlInfo.Controls.Add(this.txtOperator);
        this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlInfo.Location = new System.Drawing.Point(647, 0);
        this.pnlInfo.Name = StringLookup.alk(-374574404);
        this.pnlInfo.Size = new System.Drawing.Size(128, 83);
        this.pnlInfo.TabIndex = 8;
        // 
        // lblOperator
        // 
        this.lblOperator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblOperator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblOperator.Location = new System.Drawing.Point(3, 58);
        this.lblOperator.Name = StringLookup.alk(-374602483);
        this.lblOperator.Size = new System.Drawing.Size(47, 13);
        this.lblOperator.TabIndex = 65;
        this.lblOperator.Text = StringLookup.alk(-374599248);
        // 
        // lblBranch
        // 
        this.lblBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblBranch.Location = new System.Drawing.Point(8, 35);
        this.lblBranch.Name = StringLookup.alk(-374599276);
        this.lblBranch.Size = new System.Drawing.Size(42, 13);
        this.lblBranch.TabIndex = 61;
        this.lblBranch.Text = StringLookup.alk(-374599169);
        // 
        // lblClock
        // 
        this.lblClock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblClock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblClock.Location = new System.Drawing.Point(8, 12);
        this.lblClock.Name = StringLookup.alk(-374599182);
        this.lblClock.Size = new System.Drawing.Size(42, 13);
        this.lblClock.TabIndex = 60;
        this.lblClock.Text = StringLookup.alk(-374599203);
        // 
        // TransactionEntryForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 419);
        this.Controls.Add(this.grdItems);
        this.Controls.Add(this.pnlHeader);
        this.Controls.Add(this.pnlBottom);
        this.KeyPreview = true;
        this.Name = StringLookup.alk(-374829441);
        this.Text = StringLookup.alk(-374496425);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionEntryForm2_FormClosing);
        this.Load += new System.EventHandler(this.TransactionEntryForm2_Load);
        this.Shown += new System.EventHandler(this.TransactionEntryForm2_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.with_onKeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.lkpCustomer.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtOperator.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memRemark.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtClock.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTrans.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtTrans.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTransNo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repDiscount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repPayment)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
        this.pnlButtons.ResumeLayout(false);
        this.pnlClose.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grvSpare1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvSpare2)).EndInit();
        this.pnlBottom.ResumeLayout(false);
        this.pnlTotal.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkCleared.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRefNo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboPayType.Properties)).EndInit();
        this.pnlHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpAccount.Properties)).EndInit();
        this.pnlInfo.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

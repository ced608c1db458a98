/*
 * Records payments against a partner's open items: a header with number, date, partner, cash
 * account, currency, rate and payment type, plus a grid of detail rows holding outstanding,
 * discount, balance and payment amounts. The editMode field drives the form: ApplyMode and
 * SetReadOnly set buttons and read-only state from it, change handlers call MarkChanged to turn a
 * saved record back into an edit, and SaveRecord and DeleteRecord choose insert, update or delete
 * paths by it. Grid rows come from LoadDetails for a stored record or from LoadOutstanding for a
 * chosen partner, and their status column tells the update path which rows to rewrite or add. Each
 * save or delete gathers header rows, detail rows and balanceCalculator.diy entries into one
 * RecordWriter and ends with a single writer.dly(out errorText) call, where only status 0 is
 * treated as success.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed class LedgerEntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Every read in this form ends with a call on this object that takes a DataTable by ref and
    /// returns a status; each caller returns as soon as that status is above zero.
    /// </summary>
    private DataAccess dataAccess;
    /// <summary>
    /// weq's result becomes the header rate, msz's result selects the conversion in
    /// RecalculateTotal, and msv is called on the partner lookup.
    /// </summary>
    private AllocationEngine allocationEngine;
    /// <summary>
    /// kac is called on the cash-account lookup, and kad's result becomes the header currency when
    /// the account changes.
    /// </summary>
    private ConfigReader configReader;
    /// <summary>
    /// Built with moduleCode. GenerateNumber takes new numbers from vna, SaveRecord calls vmz when
    /// the number was changed before saving, and DeleteRecord calls wpn with the number after a
    /// delete or an abandoned new record.
    /// </summary>
    private ReferenceUpdater2 referenceUpdater;
    /// <summary>
    /// Only used for the time of a new record whose date editor is read-only.
    /// </summary>
    private RecordGateway recordGateway;
    /// <summary>
    /// diy is always called with the writer being filled for the current save or delete, so balance
    /// changes go in the same batch: full amounts for inserted rows, negated amounts for removed
    /// rows, and new-minus-old differences for updated rows.
    /// </summary>
    private BalanceCalculator balanceCalculator;
    /// <summary>
    /// Built by InitDetailTable, filled by LoadDetails or LoadOutstanding and then bound to
    /// gridDetail. RecalculateTotal and SaveRecord read the rows through gridDetail.DataSource, so
    /// a table that is not bound is not seen by them.
    /// </summary>
    private DataTable gridTable;
    /// <summary>
    /// Running count used as the last part of each row key in LoadOutstanding; reset to 0 by
    /// InitDetailTable and at the start of LoadOutstanding, so the keys of one load end in 1, 2, 3
    /// and so on.
    /// </summary>
    private int rowCounter;
    /// <summary>
    /// False until the Shown event. While it is false, partner changes made by ClearForm and
    /// LoadRecord during Load do not call LoadOutstanding, so a stored record's details are not
    /// replaced by open items.
    /// </summary>
    private bool isShown;

    /// <summary>
    /// Four states: baru for a new record not yet saved, edit for a stored record being changed
    /// (and the state the loading constructor starts in), baruStatus for a record just saved or
    /// loaded, statusEdit after a delete. A successful save or LoadRecord sets baruStatus,
    /// MarkChanged turns baruStatus into edit, a delete sets statusEdit, and btnNew_Click sets
    /// baru.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Its jzt checks guard edit, delete and add, and the LockDate check in SetReadOnly; it must
    /// exist before the first ApplyMode call.
    /// </summary>
    private PermissionChecker permissionChecker;

    /// <summary>
    /// Field initializers run before the constructor body, so moduleCode is already set when
    /// ReferenceUpdater2 is built. moduleCode is also written into every header row and passed to
    /// ItemPickerForm.
    /// </summary>
    private string headerTableName = StringLookup.alk(-374826855);
    private string detailTableName = StringLookup.alk(-374826781);
    private string moduleCode = StringLookup.alk(-374457161);
    /// <summary>
    /// Number the record was generated or loaded under. SaveRecord compares it with the number box
    /// to detect a renumbering, and the update path finds the stored header and detail rows by it.
    /// </summary>
    private string currentNumber = string.Empty;

    /// <summary>
    /// Starts a new record: Load will call GenerateNumber.
    /// </summary>
    public LedgerEntryForm() //new
    {
        InitializeComponent();
        editMode = ValueConverter.EditMode.baru;

        //inial class
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        // Created before ApplyMode, because SetReadOnly calls permissionChecker.jzt.
        permissionChecker = new PermissionChecker();
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(moduleCode);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        // Runs before Load, so buttons and read-only state match editMode as soon as the form
        // exists.
        this.ApplyMode();
        currentNumber = string.Empty;
        isShown = false;
    } //new

    /// <summary>
    /// Opens a stored record: editMode edit makes Load call LoadRecord with TNo.
    /// </summary>
    public LedgerEntryForm(string TNo) //load
    {
        InitializeComponent();
        editMode = ValueConverter.EditMode.edit;

        //inial class
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        permissionChecker = new PermissionChecker();
        recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        referenceUpdater = new ReferenceUpdater2(moduleCode);
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        balanceCalculator = new BalanceCalculator();
        this.ApplyMode();
        // Kept so Load can pass it to LoadRecord.
        currentNumber = TNo;
        isShown = false;
    } //load

    private void LedgerEntryForm_Load(object sender, EventArgs e)
    {
        // Resets every control and builds a fresh gridTable first; this runs while isShown is
        // false, so clearing the partner does not load open items.
        ClearForm();

        // A new record gets its number from referenceUpdater; a stored one is read back, and
        // LoadRecord switches editMode to baruStatus if a header row is found.
        switch (editMode)
        {
            case ValueConverter.EditMode.baru:
                GenerateNumber();
                break;
            case ValueConverter.EditMode.edit:
                LoadRecord(currentNumber);
                break;
        }

        // When AppSettings.bxe is false, the currency and rate editors, their labels and the
        // currency and rate grid columns are hidden.
        if (AppSettings.bxe == false)
        {
            txtCurrency.Visible = false;
            txtRate.Visible = false;
            lblCurrency.Visible = false;
            lblRate.Visible = false;
            colCurrency.Visible = false;
            colRate.Visible = false;
        }
    }
    /// <summary>
    /// Builds an empty table whose columns match the grid's bound fields: key, status, reference
    /// and source type as text, date and due date as DateTime, currency as text, and rate,
    /// outstanding, discount, balance and payment as double. The table is not bound here.
    /// </summary>
    private void InitDetailTable()
    {
        gridTable = null;
        gridTable = new DataTable(StringLookup.alk(-374597183));
        gridTable.Columns.Add(StringLookup.alk(-374597164));
        gridTable.Columns.Add(StringLookup.alk(-374597339));
        gridTable.Columns.Add(StringLookup.alk(-374826803));
        gridTable.Columns.Add(StringLookup.alk(-374572288));
        gridTable.Columns.Add(StringLookup.alk(-374600762), typeof(DateTime));
        gridTable.Columns.Add(StringLookup.alk(-374803193), typeof(DateTime));
        gridTable.Columns.Add(StringLookup.alk(-374586843));
        gridTable.Columns.Add(StringLookup.alk(-374826788), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374802996), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374862052), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374826962), typeof(double));
        gridTable.Columns.Add(StringLookup.alk(-374861974), typeof(double));
        // Restarts the row-key counter used by LoadOutstanding.
        rowCounter = 0;
    }
    /// <summary>
    /// Sets button states, the delete button's image and text, and read-only state from editMode.
    /// </summary>
    private void ApplyMode()
    {
        switch (editMode)
        {
            // New, unsaved record: New and Print are off, and the delete button keeps its initial
            // image and text, since deleting here only passes the number to referenceUpdater.wpn.
            case ValueConverter.EditMode.baru:
                btnNew.Enabled = false;
                btnPrint.Enabled = false;
                btnDelete.Enabled = true;
                btnSave.Enabled = true;
                btnDelete.Image = ImageResources.GetImage008();
                btnDelete.Text = StringLookup.alk(-374583887);
                SetReadOnly(false);
                break;
            // Stored record being changed: all four buttons are active.
            case ValueConverter.EditMode.edit:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = true;
                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.alk(-374574324);
                SetReadOnly(false);
                break;
            // Saved and unchanged: Save stays off until MarkChanged switches to edit.
            case ValueConverter.EditMode.baruStatus:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Image = ImageResources.GetImage059();
                btnDelete.Text = StringLookup.alk(-374574324);
                SetReadOnly(false);
                break;
            // After a delete: only New is active, the form is cleared and made read-only.
            // ClearForm runs with editMode statusEdit, so the date editor gets the non-new
            // treatment.
            case ValueConverter.EditMode.statusEdit:
                btnNew.Enabled = true;
                btnPrint.Enabled = false;
                btnDelete.Enabled = false;
                btnSave.Enabled = false;
                btnDelete.Image = ImageResources.GetImage008();
                ClearForm();
                btnDelete.Text = StringLookup.alk(-374583887);
                SetReadOnly(true);
                ValueConverter.wlx(ValueConverter.tah);
                break;
        }
    }
    /// <summary>
    /// Resets header controls to defaults, unbinds the grid and builds a new gridTable. Several
    /// assignments fire change handlers, which is why callers set editMode first: MarkChanged only
    /// acts in baruStatus, and the date editor call at the end depends on editMode.
    /// </summary>
    private void ClearForm()
    {
        txtNumber.Text = string.Empty;
        txtUser.EditValue = AppSettings.buo;
        dateTransaction.EditValue = DateTime.Now;
        txtReferenceNo.EditValue = string.Empty;
        lookupPartner.EditValue = string.Empty;
        txtCurrency.Text = string.Empty;
        txtRate.EditValue = new decimal(0);
        memoNotes.Text = string.Empty;
        // Unbound before the cash-account reset below fires its handler, so RecalculateTotal
        // returns early instead of summing old rows.
        gridDetail.DataSource = null;
        txtBranch.EditValue = PermissionChecker.BranchId;
        txtTotal.EditValue = new decimal(0);
        // Set false here and true again after InitDetailTable, so the box ends checked; each
        // change fires chkPosted_CheckedChanged.
        chkPosted.Checked = false;
        ValueConverter.wlx(ValueConverter.taf);
        // The payment-type list is filled from the same looked-up value as moduleCode.
        ValueConverter.tca(cmbPaymentType, StringLookup.alk(-374457161));
        allocationEngine.msv(lookupPartner, StringLookup.alk(-374505869));
        configReader.kac(lookupCashAccount, string.Empty);
        // When this changes the value it fires lookupCashAccount_EditValueChanged, which sets
        // currency and rate from the empty account and recalculates.
        lookupCashAccount.EditValue = string.Empty;

        // New empty table; LoadDetails or LoadOutstanding binds it later.
        this.InitDetailTable();
        chkPosted.Checked = true;

        ValueConverter.tcc(txtRate);
        ValueConverter.tca(txtTotal);
        ValueConverter.tcc(repoDiscount);
        ValueConverter.tcc(repoPayment);
        ValueConverter.tca(colOutstanding);
        ValueConverter.tca(colDiscount);
        ValueConverter.tca(colBalance);
        ValueConverter.tca(colPayment);
        ValueConverter.tcd(colRate);

        // The date editor gets tcb only for a new record, tca otherwise.
        if (editMode == ValueConverter.EditMode.baru)
        {
            ValueConverter.tcb(dateTransaction);
        }
        else
        {
            ValueConverter.tca(dateTransaction);
        }

        // A LicenseChecker is built from the connection string's wlm value and puy is called on
        // every reset.
        LicenseChecker licenseChecker = new LicenseChecker(ConnectionSettings.MainConnectionString.wlm());
        licenseChecker.puy();
        licenseChecker = null;
    }
    /// <summary>
    /// Applies read-only state to header and grid controls. Rate and currency are disabled here
    /// regardless of readOnly, and UpdateRateState may enable the rate again later.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        // With the LockDate check true, number and date stay read-only in every mode, even when
        // readOnly is false.
        bool isLocked = permissionChecker.jzt(StringLookup.alk(-374826946), PermissionChecker.AccessLevel.LockDate, true);

        if (isLocked)
        {
            txtNumber.Properties.ReadOnly = true;
            dateTransaction.Properties.ReadOnly = true;
        }
        else
        {
            txtNumber.Properties.ReadOnly = readOnly;
            dateTransaction.Properties.ReadOnly = readOnly;
        }

        lookupPartner.Properties.ReadOnly = readOnly;
        lookupCashAccount.Properties.ReadOnly = readOnly;
        txtRate.Properties.ReadOnly = readOnly;
        cmbPaymentType.Properties.ReadOnly = readOnly;
        txtRate.Enabled = false;
        // The total is only shown; RecalculateTotal, LoadRecord and ClearForm set it.
        txtTotal.Properties.ReadOnly = true;
        memoNotes.Properties.ReadOnly = readOnly;
        btnDeleteRow.Enabled = !readOnly;
        btnPickAccount.Enabled = !readOnly;
        txtCurrency.Enabled = false;

        // A stored record keeps its partner: the lookup is read-only and the picker disabled, so
        // the user cannot trigger LoadOutstanding and replace its detail rows.
        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baruStatus)
        {
            lookupPartner.Properties.ReadOnly = true;
            btnPickAccount.Enabled = false;
        }
    }
    /// <summary>
    /// Called by change handlers and RecalculateTotal. Only baruStatus reacts: the first change to
    /// a saved record turns it into edit and enables Save; in other modes it does nothing.
    /// </summary>
    private void MarkChanged()
    {
        if (editMode == ValueConverter.EditMode.baruStatus)
        {
            editMode = ValueConverter.EditMode.edit;
            ApplyMode();
        }
    }
    /// <summary>
    /// After a successful save or delete, looks through all open forms for one whose Name matches
    /// alk(-374826997) and calls tmb on it as OpenLedgerForm.
    /// </summary>
    private void RefreshOpenLedgers()
    {
        for (int c = 0; c < Application.OpenForms.Count; c++)
        {
            Form f = Application.OpenForms[c];

            if (f.Name.Equals(StringLookup.alk(-374826997)))
            {
                OpenLedgerForm frm = (OpenLedgerForm)f;
                frm.tmb();
            }
        }
    }
    /// <summary>
    /// Takes a new number from referenceUpdater.vna and records it in currentNumber, so a later
    /// edit of the number box is seen as a renumbering.
    /// </summary>
    private void GenerateNumber()
    {
        txtNumber.Text = referenceUpdater.vna();
        currentNumber = txtNumber.Text;
    }
    /// <summary>
    /// Sums the payment column of the bound table into txtTotal in the header currency, then calls
    /// MarkChanged. Discount is not included in the total.
    /// </summary>
    private void RecalculateTotal()
    {
        double total, rate, amount;
        string currency, currencyType;

        DataTable table = (DataTable)gridDetail.DataSource;

        amount = 0;
        total = 0;
        rate = 0;
        currency = string.Empty;
        rate = Convert.ToDouble(txtRate.EditValue);

        // A zero or negative rate is treated as 1, so no division by zero occurs and foreign
        // amounts pass through unchanged.
        if (rate <= 0)
        {
            rate = 1;
        }

        // With no bound table, the method returns before writing the total or calling MarkChanged.
        if (table == null)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            currency = ValueConverter.wmh(row[StringLookup.alk(-374586843)]);
            allocationEngine.weq(currency);
            // Only the payment column counts; the row's currency is checked against the header
            // currency below.
            amount = ValueConverter.wmi(row[StringLookup.alk(-374861974)]);
            // Per-row conversion: a row in the header currency adds its payment as is; otherwise
            // the currency type from allocationEngine.msz decides. Type alk(-374572859) or empty
            // divides by the rate, type alk(-374601471) multiplies by it, and any other type adds
            // nothing. Example with rate 2: 100 in the header currency, 50 with empty type and 10
            // with the second type give 100 + 25 + 20 = 145.
            currencyType = allocationEngine.msz(currency);

            if (currency.Equals(txtCurrency.Text))
            {
                total += amount;
            } //if
            else if (currencyType.Equals(StringLookup.alk(-374572859)) || currencyType.Equals(string.Empty))
            {
                total += amount / rate;
            } //else
            else if (currencyType.Equals(StringLookup.alk(-374601471)))
            {
                total += amount * rate;
            } //else
        }

        txtTotal.EditValue = total;
        MarkChanged();
    }
    /// <summary>
    /// Validates the header, then builds one RecordWriter batch for either a new record (insert
    /// path) or a stored one (update path) and sends it. On status 0 it reloads the record,
    /// switches to baruStatus and refreshes open ledger forms; otherwise it shows errorText. Every
    /// failed check returns without writing.
    /// </summary>
    private void SaveRecord()
    {
        // Only the update path checks Edit permission here; without it the method returns
        // silently.
        if (editMode == ValueConverter.EditMode.edit)
        {
            bool isModify = permissionChecker.jzt(StringLookup.alk(-374826946), PermissionChecker.AccessLevel.Edit, true);
            if (!isModify)
            {
                return;
            } //if
        }//if

        string message = string.Empty;
        string number, errorText;
        int status;
        RecordWriter writer;
        double payment;
        double discount;
        string reference;
        string sourceType;
        DataTable table;
        int counter;
        DataTable oldRows;
        DataRow oldRow;
        DateTime transDate;
        string rowKey;
        int rowIndex;

        status = -1;
        errorText = string.Empty;
        payment = 0;
        discount = 0;
        reference = string.Empty;
        sourceType = string.Empty;
        number = txtNumber.Text.Trim();

        // Checks run in this order and the first failure shows its message, focuses the field
        // where there is one and returns: number, date, partner, cash account, currency, a bound
        // non-empty grid, and a total above zero.
        if (txtNumber.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.alk(-374597448);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtNumber.Focus();
            return;
        } //if

        if (dateTransaction.EditValue == null)
        {
            message = StringLookup.alk(-374597485);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateTransaction.Focus();
            return;
        } //if

        if (lookupPartner.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.alk(-374802641);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookupPartner.Focus();
            return;
        } //if

        if (lookupCashAccount.EditValue.ToString().Equals(string.Empty))
        {
            message = StringLookup.alk(-374601447);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookupCashAccount.Focus();
            return;
        } //if

        if (txtCurrency.Text.Trim().Equals(string.Empty))
        {
            message = StringLookup.alk(-374601348);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtCurrency.Focus();
            return;
        } //if

        table = (DataTable)gridDetail.DataSource;

        if (table == null)
        {
            message = StringLookup.alk(-374826988);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        } //if

        if (table.Rows.Count == 0)
        {
            message = StringLookup.alk(-374826988);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        } //if

        // A total of zero or less is rejected, for example when every row still has payment 0.
        if (Convert.ToDouble(txtTotal.EditValue) <= 0)
        {
            message = StringLookup.alk(-374826932);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        } //if

        transDate = DateTime.Now;
        counter = 0;
        // The wlt values rise through the save: 10 here, 20 after the header, 100 on success.
        ValueConverter.wlt(10);

        if (editMode == ValueConverter.EditMode.baru)
        {
            // A status of 1 stops the insert with a message naming the number, before any writer
            // is built.
            status = dataAccess.uf(headerTableName, StringLookup.alk(-374597610), number);

            if (status == 1)
            {
                message = string.Format(StringLookup.alk(-374597532), number);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNumber.Focus();
                return;
            } //if

            // Editable date: the picker's day combined with the current clock time. Read-only date
            // (for example under the LockDate check): the time from
            // recordGateway.FetchLastUpdateTime.
            if (!dateTransaction.Properties.ReadOnly)
            {
                transDate = new DateTime(dateTransaction.DateTime.Year, dateTransaction.DateTime.Month, dateTransaction.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            } //if
            else
            {
                transDate = recordGateway.FetchLastUpdateTime();
            } //else

            // Header insert: each block runs from dly(kind, table) through its dlz(column, value)
            // calls to the parameterless dlz().
            writer = new RecordWriter();
            writer.dly(RecordWriter.BatchKind.Insert, headerTableName);
            writer.dlz(StringLookup.alk(-374597610), number); //key
            writer.dlz(StringLookup.alk(-374601691), txtUser.EditValue);
            writer.dlz(StringLookup.alk(-374600762), transDate);
            writer.dlz(StringLookup.alk(-374572288), moduleCode);
            writer.dlz(StringLookup.alk(-374470548), lookupPartner.EditValue);
            writer.dlz(StringLookup.alk(-374586843), txtCurrency.EditValue);
            writer.dlz(StringLookup.alk(-374599582), txtRate.EditValue);
            writer.dlz(StringLookup.alk(-374827102), txtTotal.EditValue);
            writer.dlz(StringLookup.alk(-374827087), lookupCashAccount.EditValue);
            writer.dlz(StringLookup.alk(-374827135), ValueConverter.wly(cmbPaymentType.EditValue.ToString()));
            writer.dlz(StringLookup.alk(-374810333), txtReferenceNo.Text);
            writer.dlz(StringLookup.alk(-374600856), memoNotes.EditValue.ToString());
            writer.dlz(StringLookup.alk(-374601723), txtBranch.EditValue);
            writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
            writer.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            writer.dlz(StringLookup.alk(-374827119), chkPosted.Checked);
            writer.dlz();
            ValueConverter.wlt(20);

            // Only rows with payment above zero are inserted; a row with only a discount and
            // payment 0 is not saved. The status column is not read on this path.
            foreach (DataRow row in table.Rows)
            {
                payment = ValueConverter.wmi(row[StringLookup.alk(-374861974)]);
                discount = ValueConverter.wmi(row[StringLookup.alk(-374862052)]);
                reference = ValueConverter.wmh(row[StringLookup.alk(-374826803)]);
                sourceType = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);

                if (payment > 0)
                {
                    writer.dly(RecordWriter.BatchKind.Insert, detailTableName);
                    writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                    // Each detail row carries the header number as its link to the header.
                    writer.dlz(StringLookup.alk(-374597610), number);
                    writer.dlz(StringLookup.alk(-374826803), reference);
                    writer.dlz(StringLookup.alk(-374572288), sourceType);
                    writer.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(row[StringLookup.alk(-374586843)]));
                    writer.dlz(StringLookup.alk(-374826788), ValueConverter.wmh(row[StringLookup.alk(-374826788)]));
                    writer.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(row[StringLookup.alk(-374802996)]));
                    writer.dlz(StringLookup.alk(-374862052), discount);
                    writer.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(row[StringLookup.alk(-374826962)]));
                    writer.dlz(StringLookup.alk(-374861974), payment);
                    writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    writer.dlz();

                    // Adds the row's discount and payment to the same batch through
                    // balanceCalculator, so detail and balance changes are sent together.
                    balanceCalculator.diy(reference, sourceType, discount, payment, ref writer);
                    counter++;
                    ValueConverter.tca(table.Rows.Count, counter, 20, 80);
                }//if
            } //foreach

            if (!currentNumber.Equals(number))
            {
                // If the user typed a different number than the generated one, vmz gets both
                // numbers and the writer before the batch is sent.
                referenceUpdater.vmz(currentNumber, number, ref writer);
            }//if

            // Sends the whole batch; errorText is filled through the out parameter.
            status = writer.dly(out errorText);
            writer = null;

            // Success: LoadRecord reads the record back so the form shows the stored state, then
            // baruStatus disables Save until the next change.
            if (status == 0)
            {
                currentNumber = number;
                LoadRecord(number);
                message = string.Format(StringLookup.alk(-374597671), number);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Set again after LoadRecord, which already sets it when the header is found;
                // ApplyMode then turns Save off and New and Print on.
                editMode = ValueConverter.EditMode.baruStatus;
                ApplyMode();
                RefreshOpenLedgers();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            }
            // Status -2 moves to edit, so a later save takes the update path instead of the insert
            // path.
            if (status == -2)
            {
                editMode = ValueConverter.EditMode.edit;
            }
            message = string.Format(StringLookup.alk(-374536529), number);
            ErrorReporter.ShowTextDialog(message, errorText);
            return;
        } //if

        // Update path: rewrites the header, removes stored detail rows that are no longer in the
        // grid, and rewrites or adds grid rows according to their status, adding the matching
        // balance changes.
        if (editMode == ValueConverter.EditMode.edit)
        {
            transDate = dateTransaction.DateTime;
            // Rebuilt from its parts so milliseconds are dropped; unlike the insert path, the
            // picker's own time is kept.
            transDate = new DateTime(transDate.Year, transDate.Month, transDate.Day, transDate.Hour, transDate.Minute, transDate.Second);

            writer = new RecordWriter();
            writer.dly(RecordWriter.BatchKind.Update, headerTableName);
            writer.dlz(StringLookup.alk(-374597610), number);
            writer.dlz(StringLookup.alk(-374601691), txtUser.EditValue);
            writer.dlz(StringLookup.alk(-374600762), transDate);
            writer.dlz(StringLookup.alk(-374572288), moduleCode);
            writer.dlz(StringLookup.alk(-374470548), lookupPartner.EditValue);
            writer.dlz(StringLookup.alk(-374586843), txtCurrency.EditValue);
            writer.dlz(StringLookup.alk(-374599582), txtRate.EditValue);
            writer.dlz(StringLookup.alk(-374827102), txtTotal.EditValue);
            writer.dlz(StringLookup.alk(-374827087), lookupCashAccount.EditValue);
            writer.dlz(StringLookup.alk(-374827135), ValueConverter.wly(cmbPaymentType.EditValue.ToString()));
            writer.dlz(StringLookup.alk(-374810333), txtReferenceNo.Text);
            writer.dlz(StringLookup.alk(-374600856), memoNotes.EditValue.ToString());
            writer.dlz(StringLookup.alk(-374601624), txtBranch.EditValue);
            writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
            writer.dlz(StringLookup.alk(-374827119), chkPosted.Checked);
            // The header is matched on currentNumber while the key column is written from the
            // number box, so a renumbered record keeps its stored row under the new number.
            writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), currentNumber, string.Empty);
            writer.dlz();
            ValueConverter.wlt(20);

            rowIndex = -1;
            // Reads the stored detail rows of currentNumber into oldRows; if the read status is
            // above zero the method returns and the batch is dropped without a message.
            dataAccess.uf(StringLookup.alk(-374520854) + detailTableName + StringLookup.alk(-374597804));
            dataAccess.uf(StringLookup.alk(-374598005), currentNumber);
            oldRows = null;
            status = dataAccess.uf(detailTableName, ref oldRows);

            if (status > 0)
            {
                return;
            } //if

            counter = 0;

            if (oldRows != null)
            {
                // Stored rows whose key is no longer in the grid have their balance effect
                // reversed and are deleted by key. Example: a stored row with payment 40 and
                // discount 5 adds diy(reference, type, -5, -40) before its delete.
                foreach (DataRow previous in oldRows.Rows)
                {
                    rowKey = ValueConverter.wmh(previous[StringLookup.alk(-374597164)]);
                    rowIndex = ValueConverter.tca(table, StringLookup.alk(-374597164), rowKey);

                    if (rowIndex == -1)
                    {
                        ValueConverter.wlz(oldRows, StringLookup.alk(-374597164), rowKey);
                        payment = ValueConverter.wmi(previous[StringLookup.alk(-374861974)]);
                        discount = ValueConverter.wmi(previous[StringLookup.alk(-374862052)]);
                        reference = ValueConverter.wmh(previous[StringLookup.alk(-374826803)]);
                        sourceType = ValueConverter.wmh(previous[StringLookup.alk(-374572288)]);

                        balanceCalculator.diy(reference, sourceType, discount * -1, payment * -1, ref writer);

                        writer.dly(RecordWriter.BatchKind.Delete, detailTableName);
                        writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), rowKey, string.Empty);
                        writer.dlz();
                        counter++;
                        ValueConverter.tca(table.Rows.Count, counter, 20, 20);
                    }//if
                } //foreach
            }//if

            // counter restarts for the pass over grid rows; it counts every row, including skipped
            // ones.
            counter = 0;

            foreach (DataRow row in table.Rows)
            {
                rowKey = ValueConverter.wmh(row[StringLookup.alk(-374597164)]);

                // Rows marked alk(-374597910) by gridViewDetail_CellValueChanged are rewritten by
                // key, and only the difference from the stored row goes to balanceCalculator.
                // Example: stored payment 40 and discount 5, new payment 55 and discount 0, gives
                // diy(reference, type, -5, 15). Reference and source type come from the stored
                // row.
                if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
                {
                    writer.dly(RecordWriter.BatchKind.Update, detailTableName);
                    writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                    writer.dlz(StringLookup.alk(-374597610), number);
                    writer.dlz(StringLookup.alk(-374826803), ValueConverter.wmh(row[StringLookup.alk(-374826803)]));
                    writer.dlz(StringLookup.alk(-374572288), ValueConverter.wmh(row[StringLookup.alk(-374572288)]));
                    writer.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(row[StringLookup.alk(-374586843)]));
                    writer.dlz(StringLookup.alk(-374826788), ValueConverter.wmh(row[StringLookup.alk(-374826788)]));
                    writer.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(row[StringLookup.alk(-374802996)]));
                    writer.dlz(StringLookup.alk(-374862052), ValueConverter.wmi(row[StringLookup.alk(-374862052)]));
                    writer.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(row[StringLookup.alk(-374826962)]));
                    writer.dlz(StringLookup.alk(-374861974), ValueConverter.wmi(row[StringLookup.alk(-374861974)]));
                    writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), rowKey, string.Empty);
                    writer.dlz();

                    oldRow = ValueConverter.wlz(oldRows, StringLookup.alk(-374597164), rowKey);
                    payment = ValueConverter.wmi(oldRow[StringLookup.alk(-374861974)]);
                    discount = ValueConverter.wmi(oldRow[StringLookup.alk(-374862052)]);
                    reference = ValueConverter.wmh(oldRow[StringLookup.alk(-374826803)]);
                    sourceType = ValueConverter.wmh(oldRow[StringLookup.alk(-374572288)]);
                    payment = ValueConverter.wmi(row[StringLookup.alk(-374861974)]) - payment;
                    discount = ValueConverter.wmi(row[StringLookup.alk(-374862052)]) - discount;

                    balanceCalculator.diy(reference, sourceType, discount, payment, ref writer);
                }
                else if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
                {
                    payment = ValueConverter.wmi(row[StringLookup.alk(-374861974)]);
                    discount = ValueConverter.wmi(row[StringLookup.alk(-374862052)]);
                    reference = ValueConverter.wmh(row[StringLookup.alk(-374826803)]);
                    sourceType = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);

                    if (payment > 0)
                    {
                        writer.dly(RecordWriter.BatchKind.Insert, detailTableName);
                        writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                        writer.dlz(StringLookup.alk(-374597610), number);
                        writer.dlz(StringLookup.alk(-374826803), ValueConverter.wmh(row[StringLookup.alk(-374826803)]));
                        writer.dlz(StringLookup.alk(-374572288), ValueConverter.wmh(row[StringLookup.alk(-374572288)]));
                        writer.dlz(StringLookup.alk(-374586843), ValueConverter.wmh(row[StringLookup.alk(-374586843)]));
                        writer.dlz(StringLookup.alk(-374826788), ValueConverter.wmh(row[StringLookup.alk(-374826788)]));
                        writer.dlz(StringLookup.alk(-374802996), ValueConverter.wmi(row[StringLookup.alk(-374802996)]));
                        writer.dlz(StringLookup.alk(-374862052), ValueConverter.wmi(row[StringLookup.alk(-374862052)]));
                        writer.dlz(StringLookup.alk(-374826962), ValueConverter.wmi(row[StringLookup.alk(-374826962)]));
                        writer.dlz(StringLookup.alk(-374861974), ValueConverter.wmi(row[StringLookup.alk(-374861974)]));
                        writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                        writer.dlz();

                        balanceCalculator.diy(reference, sourceType, discount, payment, ref writer);
                    }//if
                }//else if

                counter++;
                ValueConverter.tca(table.Rows.Count, counter, 20, 80);
            }//foreach

            oldRows = null;

            if (!currentNumber.Equals(number))
            {
                referenceUpdater.vmz(currentNumber, number, ref writer);
            }//if

            status = writer.dly(out errorText);
            writer = null;

            if (status == 0)
            {
                currentNumber = number;
                LoadRecord(number);
                message = string.Format(StringLookup.alk(-374597671), number);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                editMode = ValueConverter.EditMode.baruStatus;
                ApplyMode();
                RefreshOpenLedgers();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                ValueConverter.wlt(100);
                return;
            } //if

            // Any nonzero status shows the error with errorText; editMode stays edit.
            message = string.Format(StringLookup.alk(-374536529), number);
            ErrorReporter.ShowTextDialog(message, errorText);
        }//if
    }
    /// <summary>
    /// Reads the header of the given number and, if a row comes back, copies its first row into the
    /// controls, loads its details and switches to baruStatus. On a failed read or no row the form
    /// is left as it was.
    /// </summary>
    private void LoadRecord(string number)
    {
        dataAccess.uf(StringLookup.alk(-374827038));
        dataAccess.uf(StringLookup.alk(-374598005), number);

        DataTable header = null;
        int status = dataAccess.uf(detailTableName, ref header);

        if (status > 0)
        {
            return;
        } //if

        if (header != null && header.Rows.Count > 0)
        {
            txtNumber.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374597610)]);
            txtUser.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374601691)]);
            dateTransaction.EditValue = ValueConverter.tca(header.Rows[0][StringLookup.alk(-374600762)]);
            lookupPartner.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374470548)]);
            txtCurrency.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374586843)]);
            txtRate.EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374599582)]);
            txtTotal.EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374827102)]);
            // Assigning the cash account can fire lookupCashAccount_EditValueChanged, which
            // replaces currency and rate from the account; assigning the rate again below restores
            // the stored rate.
            lookupCashAccount.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374827087)]);
            txtRate.EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374599582)]);
            cmbPaymentType.EditValue = ValueConverter.tcc(ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374827135)]));
            txtReferenceNo.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374810333)]);
            memoNotes.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374600856)]);
            chkPosted.Checked = ValueConverter.wmm(header.Rows[0][StringLookup.alk(-374827119)]);
            currentNumber = number;
            // LoadDetails ends with RecalculateTotal, so the total shown is recomputed from the
            // detail rows and replaces the stored total set above.
            LoadDetails(number);
            // Set only after all fields are filled: the change events fired while filling find
            // baru or edit, so MarkChanged does nothing, and the record ends unchanged in
            // baruStatus.
            editMode = ValueConverter.EditMode.baruStatus;
            ApplyMode();
        }//if
    }
    /// <summary>
    /// Reads the stored detail rows of a record, rebuilds gridTable from them with every status set
    /// to alk(-374598350), binds it and recalculates the total.
    /// </summary>
    private void LoadDetails(string number)
    {
        DataTable rows;
        int i;
        DataRow newRow;
        string query = string.Empty;
        query = StringLookup.alk(-374827204);
        query += StringLookup.alk(-374827181);
        query += StringLookup.alk(-374827299);
        dataAccess.uf(query);
        dataAccess.uf(StringLookup.alk(-374598005), number);

        rows = null;
        int status = dataAccess.uf(detailTableName, ref rows);

        if (status > 0)
        {
            return;
        } //if

        // The table is rebuilt only after a successful read, so a failed read leaves the grid as
        // it was.
        InitDetailTable();

        if (rows != null)
        {
            for (i = 0; i < rows.Rows.Count; i++)
            {
                newRow = gridTable.NewRow();
                newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374597164)]);
                newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                newRow[StringLookup.alk(-374826803)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374826803)]);
                newRow[StringLookup.alk(-374600762)] = ValueConverter.tca(rows.Rows[i][StringLookup.alk(-374600762)]);
                newRow[StringLookup.alk(-374803193)] = ValueConverter.tca(rows.Rows[i][StringLookup.alk(-374803193)]);
                newRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374572288)]);
                newRow[StringLookup.alk(-374586843)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374586843)]);
                newRow[StringLookup.alk(-374826788)] = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374826788)]);
                newRow[StringLookup.alk(-374802996)] = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374802996)]);
                newRow[StringLookup.alk(-374862052)] = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374862052)]);
                newRow[StringLookup.alk(-374826962)] = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374826962)]);
                newRow[StringLookup.alk(-374861974)] = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374861974)]);
                gridTable.Rows.Add(newRow);
            }//for
        }//if

        gridDetail.DataSource = gridTable;
        RecalculateTotal();
        rows = null;
    }
    /// <summary>
    /// Replaces the grid with a partner's open items. Each item becomes a row with a fresh key, its
    /// remaining balance as both outstanding and balance, and discount and payment at 0, so the
    /// user enters this payment from scratch.
    /// </summary>
    private void LoadOutstanding(string partner)
    {
        DataRow newRow;
        int i;
        DataTable rows;
        string[] parts;
        double balance;
        string query, reference;
        double outstanding = 0;
        double discount = 0;
        double payment = 0;
        balance = 0;
        double docRate = 0;
        query = string.Empty;
        string rowKey = string.Empty;
        reference = string.Empty;
        rowCounter = 0;
        // The old rows are cleared and the grid unbound first, so a failed read (status above
        // zero) leaves an empty, unbound grid.
        gridTable.Rows.Clear();
        gridDetail.DataSource = null;
        query += StringLookup.alk(-374827515);
        dataAccess.uf(query);
        dataAccess.uf(StringLookup.alk(-374522443), partner);
        rows = null;
        int status = dataAccess.uf(StringLookup.alk(-374827773), ref rows);

        if (status > 0)
        {
            return;
        }

        if (rows != null)
        {
            for (i = 0; i < rows.Rows.Count; i++)
            {
                // Incremented before use, so the first row's counter part is 1.
                rowCounter++;
                reference = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374597610)]);

                parts = new string[6];
                parts[0] = txtNumber.Text;
                parts[1] = StringLookup.alk(-374586280);
                parts[2] = txtUser.Text;
                parts[3] = reference;
                parts[4] = StringLookup.alk(-374586280);
                parts[5] = rowCounter.ToString();
                // Key = form number + alk(-374586280) + user + reference + alk(-374586280) +
                // counter; the counter keeps two rows with the same reference distinct within one
                // load.
                rowKey = string.Concat(parts);

                outstanding = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374802996)]);
                discount = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374862052)]);
                payment = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374861974)]);
                docRate = ValueConverter.wmi(rows.Rows[i][StringLookup.alk(-374826788)]);

                // Amount still open: outstanding 1000 with earlier discount 50 and payment 300
                // gives 650.
                balance = outstanding - discount - payment;

                newRow = gridTable.NewRow();
                newRow[StringLookup.alk(-374597164)] = rowKey;
                newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                newRow[StringLookup.alk(-374826803)] = reference;
                newRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374572288)]);
                newRow[StringLookup.alk(-374600762)] = ValueConverter.tca(rows.Rows[i][StringLookup.alk(-374600762)]);
                newRow[StringLookup.alk(-374803193)] = ValueConverter.tca(rows.Rows[i][StringLookup.alk(-374803193)]);
                newRow[StringLookup.alk(-374586843)] = ValueConverter.wmh(rows.Rows[i][StringLookup.alk(-374586843)]);
                newRow[StringLookup.alk(-374826788)] = docRate;
                newRow[StringLookup.alk(-374802996)] = balance;
                newRow[StringLookup.alk(-374862052)] = 0;
                newRow[StringLookup.alk(-374826962)] = balance;
                newRow[StringLookup.alk(-374861974)] = 0;
                gridTable.Rows.Add(newRow);
            }//for

            // Bound only when rows came back.
            gridDetail.DataSource = gridTable;
        }//if
    }
    /// <summary>
    /// The rate can be typed only when a currency is set and it differs from AppSettings.UserId;
    /// both other cases disable it.
    /// </summary>
    private void UpdateRateState()
    {
        if (txtCurrency.Text.Equals(AppSettings.UserId))
        {
            txtRate.Enabled = false;
            return;
        }

        if (txtCurrency.Text.Equals(string.Empty))
        {
            txtRate.Enabled = false;
            return;
        }

        txtRate.Enabled = true;
    }
    /// <summary>
    /// Deletes the record after permission and optional confirmation. A new record is only passed
    /// to referenceUpdater.wpn; a stored one gets one batch that reverses balances and deletes
    /// details and header, and only on success is the number passed to wpn and the mode set to
    /// statusEdit.
    /// </summary>
    private void DeleteRecord(bool confirm)
    {
        RecordWriter writer;
        string message, number, displayNumber;
        int status;

        // Delete permission is checked only for stored records; without it the method returns
        // silently.
        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baruStatus)
        {
            bool canDelete = permissionChecker.jzt(StringLookup.alk(-374826946), PermissionChecker.AccessLevel.Delete, true);
            if (!canDelete)
            {
                return;
            } //if
        }

        status = -1;
        message = string.Empty;
        number = txtNumber.Text.Trim();
        displayNumber = txtNumber.Text.Trim();

        // confirm is false when called from FormClosing, which already asked the user.
        if (confirm)
        {
            if (editMode == ValueConverter.EditMode.baru)
            {
                message = string.Format(StringLookup.alk(-374804756), displayNumber);
            }
            else if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baruStatus)
            {
                message = string.Format(StringLookup.alk(-374517687), displayNumber);
            }

            if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            } //if
        }

        ValueConverter.wlt(0);

        // A new record has nothing stored: the number goes to referenceUpdater.wpn and the form
        // switches to statusEdit, which clears and locks it.
        if (editMode == ValueConverter.EditMode.baru)
        {
            ValueConverter.wlt(50);
            referenceUpdater.wpn(displayNumber);
            editMode = ValueConverter.EditMode.statusEdit;
            ApplyMode();
            ValueConverter.wlt(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baruStatus)
        {
            string errorText = string.Empty;
            writer = new RecordWriter();
            // Balance reversals are added first; ReverseDetails sets writer to null when its read
            // fails, and then nothing is sent.
            ReverseDetails(number, ref writer);
            if (writer == null)
            {
                message = string.Format(StringLookup.alk(-374804796), number);
                ErrorReporter.ShowTextDialog(message, errorText);
                return;
            }
            ValueConverter.wlt(30);
            // Details are deleted by the header key column, then the header itself, all in the
            // same batch.
            writer.dly(RecordWriter.BatchKind.Delete, detailTableName);
            writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), number, string.Empty);
            writer.dlz();
            ValueConverter.wlt(60);
            writer.dly(RecordWriter.BatchKind.Delete, headerTableName);
            writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), number, string.Empty);
            writer.dlz();
            ValueConverter.wlt(100);
            status = writer.dly(out errorText);
            writer = null;

            // Only after a successful batch are open ledger forms refreshed and the number passed
            // to wpn.
            if (status == 0)
            {
                RefreshOpenLedgers();
                referenceUpdater.wpn(displayNumber);
                editMode = ValueConverter.EditMode.statusEdit;
                ApplyMode();
                return;
            }

            message = string.Format(StringLookup.alk(-374804796), number);
            ErrorReporter.ShowTextDialog(message, errorText);
        }
    }
    /// <summary>
    /// Queues negated payment and discount for every stored detail row of the record, undoing their
    /// balance effects. A failed read sets writer to null, and no rows adds nothing.
    /// </summary>
    private void ReverseDetails(string number, ref RecordWriter writer)
    {
        DataTable rows;
        string query = string.Empty;
        double payment = 0;
        double discount = 0;
        string reference = string.Empty;
        string sourceType = string.Empty;

        rows = null;
        // Same detail read as the update path of SaveRecord, here for the given number.
        query = StringLookup.alk(-374520854) + detailTableName + StringLookup.alk(-374597804);
        dataAccess.uf(query);
        dataAccess.uf(StringLookup.alk(-374598005), number);

        rows = null;
        int status = dataAccess.uf(detailTableName, ref rows);

        if (status > 0)
        {
            writer = null;
            return;
        } //if

        if (rows == null)
        {
            return;
        } //if

        // Each stored row adds its own reversal; with three stored rows, three negated diy entries
        // join the batch before the deletes.
        foreach (DataRow row in rows.Rows)
        {
            payment = ValueConverter.wmi(row[StringLookup.alk(-374861974)]);
            discount = ValueConverter.wmi(row[StringLookup.alk(-374862052)]);
            reference = ValueConverter.wmh(row[StringLookup.alk(-374826803)]);
            sourceType = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);

            balanceCalculator.diy(reference, sourceType, discount * -1, payment * -1, ref writer);
        } //foreach
    }
    /// <summary>
    /// For payment type alk(-374801518) the reference number is cleared and disabled and Posted is
    /// forced on and locked; any other type enables the reference number and unchecks and unlocks
    /// Posted.
    /// </summary>
    private void UpdatePaymentTypeState()
    {
        string paymentType = ValueConverter.wly(cmbPaymentType.Text);

        if (paymentType.Equals(StringLookup.alk(-374801518)))
        {
            txtReferenceNo.Enabled = false;
            txtReferenceNo.EditValue = string.Empty;
            chkPosted.Checked = true;
            chkPosted.Properties.ReadOnly = true;
            return;
        }

        txtReferenceNo.Enabled = true;
        chkPosted.Checked = false;
        chkPosted.Properties.ReadOnly = false;
    }
    /// <summary>
    /// SaveRecord runs between ValueConverter.tcb and tcc; since its failed checks return normally,
    /// tcc runs after them too.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        SaveRecord();
        ValueConverter.tcc();
    }
    /// <summary>
    /// Starts a new record after Add permission. A record in baru or edit is refused with a
    /// message, so unsaved work is not cleared.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        bool canAdd = permissionChecker.jzt(StringLookup.alk(-374826946), PermissionChecker.AccessLevel.Add, true);

        if (!canAdd)
        {
            return;
        } //if

        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baru)
        {
            string message = string.Format(StringLookup.alk(-374598408), txtNumber.EditValue);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // editMode is set before ClearForm so the date editor gets the new-record treatment and
        // the change events fired while clearing do not switch to edit.
        editMode = ValueConverter.EditMode.baru;
        ClearForm();
        ApplyMode();
        GenerateNumber();
    }
    private void btnDelete_Click(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        DeleteRecord(true);
        ValueConverter.tcc();
    }
    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// Removes the selected grid row after confirmation and recalculates. The removal only affects
    /// the grid; for a stored record, the update path later deletes the missing row and reverses
    /// its balance.
    /// </summary>
    private void btnDeleteRow_Click(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string reference = string.Empty;
        string message = string.Empty;

        // With no selection or no reference the exception is swallowed, reference stays empty and
        // nothing happens.
        try
        {
            selectedRow = gridViewDetail.GetSelectedRows()[0];
            reference = gridViewDetail.GetRowCellValue(selectedRow, StringLookup.alk(-374826803)).ToString();
        }
        catch (Exception)
        {
        }

        if (reference.Equals(string.Empty))
        {
            return;
        }

        message = string.Format(StringLookup.alk(-374827754), reference);
        if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridViewDetail.DeleteRow(selectedRow);
            RecalculateTotal();
        }
    }
    /// <summary>
    /// After a payment or discount edit, marks the row with alk(-374597910) so the update path
    /// rewrites it, unless it carries the insert marker alk(-374597890), which must stay. Any edit
    /// recalculates the total.
    /// </summary>
    private void gridViewDetail_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string rowStatus;
        double outstanding, discount, balance;
        object value = e.Value;

        outstanding = 0;
        discount = 0;
        balance = 0;
        rowStatus = string.Empty;

        try
        {
            rowStatus = gridViewDetail.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringLookup.alk(-374861974)))
        {
            if (!rowStatus.Equals(StringLookup.alk(-374597890)))
            {
                gridViewDetail.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374862052)))
        {
            // Balance = outstanding - |discount|: outstanding 650 with a discount typed as -50 or
            // 50 gives 600.
            outstanding = Convert.ToDouble(gridViewDetail.GetRowCellValue(e.RowHandle, StringLookup.alk(-374802996)));
            discount = Math.Abs(Convert.ToDouble(value));
            balance = outstanding - discount;
            gridViewDetail.SetRowCellValue(e.RowHandle, StringLookup.alk(-374826962), balance);

            if (!rowStatus.Equals(StringLookup.alk(-374597890)))
            {
                gridViewDetail.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
            }
        }

        RecalculateTotal();
    }
    private void gridViewDetail_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
    }
    /// <summary>
    /// Stops a payment above the row balance: the message shows both amounts and the entered value
    /// is replaced by the balance, so 700 typed against a balance of 600 becomes 600.
    /// </summary>
    private void gridViewDetail_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string message;
        string fieldName = string.Empty;
        int selectedRow = -1;

        try
        {
            fieldName = gridViewDetail.FocusedColumn.FieldName;
            selectedRow = gridViewDetail.FocusedRowHandle;
        }
        catch (Exception)
        {
        }

        if (fieldName.Equals(StringLookup.alk(-374861974)))
        {
            double balance;
            double payment = Convert.ToDouble(e.Value);
            balance = Convert.ToDouble(gridViewDetail.GetRowCellValue(selectedRow, StringLookup.alk(-374826962)));

            if (payment > balance)
            {
                message = StringLookup.alk(-374827710);
                message = message + StringLookup.alk(-374827895) + balance.ToString(StringLookup.alk(-374582079)) + StringLookup.alk(-374586144);
                message = message + StringLookup.alk(-374827885) + payment.ToString(StringLookup.alk(-374582079)) + StringLookup.alk(-374586144);
                message += StringLookup.alk(-374827781);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Value = balance;
            }
        }
    }
    /// <summary>
    /// Before a row is accepted, payment and discount are stored as absolute values, so a payment
    /// of -30 becomes 30.
    /// </summary>
    private void gridViewDetail_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double payment = Convert.ToDouble(gridViewDetail.GetRowCellValue(e.RowHandle, StringLookup.alk(-374861974)));
        double discount = Convert.ToDouble(gridViewDetail.GetRowCellValue(e.RowHandle, StringLookup.alk(-374862052)));
        payment = Math.Abs(payment);
        discount = Math.Abs(discount);
        gridViewDetail.SetRowCellValue(e.RowHandle, StringLookup.alk(-374861974), payment);
        gridViewDetail.SetRowCellValue(e.RowHandle, StringLookup.alk(-374862052), discount);
    }
    /// <summary>
    /// Fires every 1000 ms and shows the current time in txtTime.
    /// </summary>
    private void timerClock_Tick(object sender, EventArgs e)
    {
        txtTime.Text = DateTime.Now.ToString(StringLookup.alk(-374598738));
    }
    /// <summary>
    /// Unsaved states (baru, edit) ask Yes/No/Cancel. Yes saves and keeps the form open, whatever
    /// the result; Cancel keeps it open; No closes, first deleting a new record without a second
    /// question. A saved record (baruStatus) closes without asking.
    /// </summary>
    private void LedgerEntryForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.edit || editMode == ValueConverter.EditMode.baru)
        {
            string message = string.Format(StringLookup.alk(-374598721), txtNumber.EditValue);
            DialogResult result = MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // After a successful save the mode is baruStatus, so closing again asks nothing.
                SaveRecord();
                e.Cancel = true;
                return;
            }
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // No on a stored record being changed closes without saving.
            if (result == DialogResult.No && editMode == ValueConverter.EditMode.baru)
            {
                DeleteRecord(false);
            }
        }
        // wlx(taf) is called whenever the form does close.
        ValueConverter.wlx(ValueConverter.taf);
    }
    /// <summary>
    /// Opens ItemPickerForm modally for the current number and module code and disposes it when it
    /// returns.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        string number = txtNumber.Text.Trim();
        ItemPickerForm frm = new ItemPickerForm(number, moduleCode);
        frm.ShowDialog();
        frm.Dispose();
    }
    private void txtNumber_EditValueChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }
    private void dateTransaction_EditValueChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }
    /// <summary>
    /// Any partner change marks the record changed; after the form is shown it also replaces the
    /// grid with that partner's open items.
    /// </summary>
    private void lookupPartner_EditValueChanged(object sender, EventArgs e)
    {
        MarkChanged();

        if (isShown)
        {
            LoadOutstanding(lookupPartner.EditValue.ToString());
        }
    }
    /// <summary>
    /// Negative rates are turned positive before the total is recomputed.
    /// </summary>
    private void txtRate_EditValueChanged(object sender, EventArgs e)
    {
        txtRate.EditValue = Math.Abs(Convert.ToDouble(txtRate.EditValue));
        RecalculateTotal();
        MarkChanged();
    }
    private void memoNotes_EditValueChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }
    /// <summary>
    /// KeyPreview is on, so these shortcuts work from any control: F9 new, F11 save, F12 delete,
    /// Ctrl+P print, Ctrl+End close, End to notes, PageDown between grid and notes, PageUp to
    /// number. Each button shortcut checks Enabled, so it follows ApplyMode.
    /// </summary>
    private void LedgerEntryForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Return is turned into the alk(-374573042) key sequence.
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (btnNew.Enabled)
                {
                    btnNew_Click(null, null);
                }
                break;
            case Keys.F11:
                // F11 and F12 are marked handled so the keys go no further.
                e.Handled = true;
                if (btnSave.Enabled)
                {
                    btnSave_Click(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = true;
                if (btnDelete.Enabled)
                {
                    btnDelete_Click(null, null);
                }
                break;
            case Keys.P:
                if (e.Control && btnPrint.Enabled)
                {
                    btnPrint_Click(null, null);
                }
                break;
            case Keys.End:
                if (e.Control)
                {
                    btnClose_Click(null, null);
                }
                else if (memoNotes.Enabled)
                {
                    memoNotes.Focus();
                }
                break;
            case Keys.PageDown:
                if (!gridDetail.Focused)
                {
                    gridDetail.Focus();
                }
                else
                {
                    memoNotes.Focus();
                }
                break;
            case Keys.PageUp:
                txtNumber.Focus();
                break;
        }
    }
    /// <summary>
    /// Delete removes the selected row; other keys go to the form's shortcut handler.
    /// </summary>
    private void gridDetail_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            btnDeleteRow_Click(null, null);
            return;
        }

        LedgerEntryForm_KeyDown(sender, e);
    }
    /// <summary>
    /// If the picker returns 1, the partner list is refreshed, the picked partner set and its open
    /// items loaded; any other result clears the partner.
    /// </summary>
    private void btnPickAccount_Click(object sender, EventArgs e)
    {
        AccountPicker picker = new AccountPicker();
        int result = picker.vpj();

        if (result == 1)
        {
            allocationEngine.msv(lookupPartner, StringLookup.alk(-374505869));
            lookupPartner.EditValue = picker.ayh();
            LoadOutstanding(picker.ayh());
            return;
        }

        lookupPartner.EditValue = string.Empty;
    }
    /// <summary>
    /// Each field's Enter handler passes its own ValueConverter value to wlx; buttons pass an empty
    /// string.
    /// </summary>
    private void txtNumber_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }
    private void dateTransaction_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }
    private void lookupPartner_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tal);
    }
    private void txtRate_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tao);
    }
    private void gridDetail_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tav);
    }
    private void memoNotes_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }
    private void btnDeleteRow_Enter(object sender, EventArgs e)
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
    private void btnPrint_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    private void btnClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }
    /// <summary>
    /// Currency comes from the chosen cash account and the rate from that currency; then rate
    /// editing and the total are updated.
    /// </summary>
    private void lookupCashAccount_EditValueChanged(object sender, EventArgs e)
    {
        txtCurrency.EditValue = configReader.kad(lookupCashAccount.EditValue.ToString());
        txtRate.EditValue = allocationEngine.weq(txtCurrency.Text);
        UpdateRateState();
        RecalculateTotal();
    }
    /// <summary>
    /// Reapplies reference and Posted state for the chosen payment type, then marks the record
    /// changed.
    /// </summary>
    private void cmbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdatePaymentTypeState();
        MarkChanged();
    }
    /// <summary>
    /// Set once; from here on partner changes load open items.
    /// </summary>
    private void LedgerEntryForm_Shown(object sender, EventArgs e)
    {
        isShown = true;
    }
    private void txtReferenceNo_EditValueChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }
    private void chkPosted_CheckedChanged(object sender, EventArgs e)
    {
        MarkChanged();
    }
    /// <summary>
    /// kac is called on the cash-account lookup on each entry, as in ClearForm.
    /// </summary>
    private void lookupCashAccount_Enter(object sender, EventArgs e)
    {
        configReader.kac(lookupCashAccount, string.Empty);
    }
    /// <summary>
    /// The grid's context menu is never shown.
    /// </summary>
    private void gridViewDetail_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    /// <summary>
    /// Negative discount or payment values in the grid are written back as absolute values; DBNull
    /// cells are skipped.
    /// </summary>
    private void gridViewDetail_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName;
        int rowHandle;
        object cellValue;

        fieldName = e.Column.FieldName;
        rowHandle = e.RowHandle;
        cellValue = e.CellValue;

        if (cellValue == DBNull.Value)
        {
            return;
        }

        if (fieldName.Equals(StringLookup.alk(-374862052)) || fieldName.Equals(StringLookup.alk(-374861974)))
        {
            double value = 0;
            value = Convert.ToDouble(cellValue);

            if (value < 0)
            {
                value = Math.Abs(value);
                gridViewDetail.SetRowCellValue(rowHandle, fieldName, value);
            }
        }
    }

    /// <summary>
    /// Releases components, which holds timerClock, before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelButtons;
    private System.Windows.Forms.Panel panelClose;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraGrid.GridControl gridDetail;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraEditors.DateEdit dateTransaction;
    private DevExpress.XtraEditors.TextEdit txtNumber;
    private DevExpress.XtraEditors.TextEdit txtTime;
    private DevExpress.XtraEditors.TextEdit txtBranch;
    private DevExpress.XtraEditors.TextEdit txtTotal;
    private DevExpress.XtraEditors.LabelControl lblTotal;
    private DevExpress.XtraGrid.Columns.GridColumn colReference;
    private DevExpress.XtraGrid.Columns.GridColumn colOutstanding;
    private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
    private DevExpress.XtraGrid.Columns.GridColumn colBalance;
    private DevExpress.XtraEditors.SimpleButton btnPickAccount;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private DevExpress.XtraEditors.SimpleButton btnNew;
    private DevExpress.XtraEditors.MemoEdit memoNotes;
    private DevExpress.XtraEditors.SimpleButton btnDeleteRow;
    private DevExpress.XtraGrid.Columns.GridColumn colKey;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private System.Windows.Forms.Timer timerClock;
    private DevExpress.XtraEditors.TextEdit txtRate;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoDiscount;
    private DevExpress.XtraEditors.TextEdit txtUser;
    private DevExpress.XtraEditors.LookUpEdit lookupPartner;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelTotals;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Panel panelInfo;
    private DevExpress.XtraEditors.LabelControl lblNumber;
    private DevExpress.XtraEditors.LabelControl lblPartner;
    private DevExpress.XtraEditors.LabelControl lblDate;
    private DevExpress.XtraEditors.LabelControl lblRate;
    private DevExpress.XtraEditors.LabelControl lblCurrency;
    private DevExpress.XtraEditors.LabelControl lblBranch;
    private DevExpress.XtraEditors.LabelControl lblTime;
    private DevExpress.XtraEditors.LabelControl lblNotes;
    private DevExpress.XtraGrid.Columns.GridColumn colPayment;
    private DevExpress.XtraGrid.Columns.GridColumn colDate;
    private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoPayment;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
    private DevExpress.XtraEditors.LookUpEdit lookupCashAccount;
    private DevExpress.XtraEditors.LabelControl lblCashAccount;
    private DevExpress.XtraEditors.TextEdit txtCurrency;
    private DevExpress.XtraEditors.ComboBoxEdit cmbPaymentType;
    private DevExpress.XtraEditors.LabelControl lblPaymentType;
    private DevExpress.XtraEditors.LabelControl lblReferenceNo;
    private DevExpress.XtraEditors.TextEdit txtReferenceNo;
    private DevExpress.XtraGrid.Columns.GridColumn colRate;
    private DevExpress.XtraEditors.LabelControl lblPosted;
    private DevExpress.XtraEditors.CheckEdit chkPosted;
    private DevExpress.XtraEditors.LabelControl lblUser;

    /// <summary>
    /// Builds the layout: header panel docked at the top, bottom panel with notes, totals and
    /// buttons docked at the bottom, and the grid filling the rest. It also wires the event
    /// handlers of this form and turns on KeyPreview.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerEntryForm));
        this.lookupPartner = new DevExpress.XtraEditors.LookUpEdit();
        this.txtUser = new DevExpress.XtraEditors.TextEdit();
        this.txtRate = new DevExpress.XtraEditors.TextEdit();
        this.btnDeleteRow = new DevExpress.XtraEditors.SimpleButton();
        this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
        this.lblTotal = new DevExpress.XtraEditors.LabelControl();
        this.btnPickAccount = new DevExpress.XtraEditors.SimpleButton();
        this.txtTotal = new DevExpress.XtraEditors.TextEdit();
        this.txtBranch = new DevExpress.XtraEditors.TextEdit();
        this.txtTime = new DevExpress.XtraEditors.TextEdit();
        this.dateTransaction = new DevExpress.XtraEditors.DateEdit();
        this.txtNumber = new DevExpress.XtraEditors.TextEdit();
        this.gridDetail = new DevExpress.XtraGrid.GridControl();
        this.gridViewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colKey = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOutstanding = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoDiscount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPayment = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoPayment = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.panelButtons = new DevExpress.XtraEditors.PanelControl();
        this.btnNew = new DevExpress.XtraEditors.SimpleButton();
        this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
        this.panelClose = new System.Windows.Forms.Panel();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnSave = new DevExpress.XtraEditors.SimpleButton();
        this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.timerClock = new System.Windows.Forms.Timer(this.components);
        this.panelBottom = new System.Windows.Forms.Panel();
        this.lblNotes = new DevExpress.XtraEditors.LabelControl();
        this.panelTotals = new System.Windows.Forms.Panel();
        this.lblPosted = new DevExpress.XtraEditors.LabelControl();
        this.chkPosted = new DevExpress.XtraEditors.CheckEdit();
        this.lblReferenceNo = new DevExpress.XtraEditors.LabelControl();
        this.txtReferenceNo = new DevExpress.XtraEditors.TextEdit();
        this.lblPaymentType = new DevExpress.XtraEditors.LabelControl();
        this.cmbPaymentType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.txtCurrency = new DevExpress.XtraEditors.TextEdit();
        this.lblCashAccount = new DevExpress.XtraEditors.LabelControl();
        this.lookupCashAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.lblRate = new DevExpress.XtraEditors.LabelControl();
        this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
        this.lblPartner = new DevExpress.XtraEditors.LabelControl();
        this.lblDate = new DevExpress.XtraEditors.LabelControl();
        this.lblNumber = new DevExpress.XtraEditors.LabelControl();
        this.panelInfo = new System.Windows.Forms.Panel();
        this.lblUser = new DevExpress.XtraEditors.LabelControl();
        this.lblBranch = new DevExpress.XtraEditors.LabelControl();
        this.lblTime = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.lookupPartner.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTransaction.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTransaction.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDiscount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPayment)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelClose.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.panelTotals.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkPosted.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReferenceNo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).BeginInit();
        this.panelHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCashAccount.Properties)).BeginInit();
        this.panelInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // lookupPartner
        // 
        this.lookupPartner.Location = new System.Drawing.Point(82, 32);
        this.lookupPartner.Name = StringLookup.alk(-374460914);
        this.lookupPartner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupPartner.Properties.NullText = string.Empty;
        this.lookupPartner.Size = new System.Drawing.Size(129, 20);
        this.lookupPartner.TabIndex = 2;
        this.lookupPartner.EditValueChanged += new System.EventHandler(this.lookupPartner_EditValueChanged);
        this.lookupPartner.Enter += new System.EventHandler(this.lookupPartner_Enter);
        // 
        // txtUser
        // 
        this.txtUser.Enabled = false;
        this.txtUser.Location = new System.Drawing.Point(66, 55);
        this.txtUser.Name = StringLookup.alk(-374599294);
        this.txtUser.Size = new System.Drawing.Size(63, 20);
        this.txtUser.TabIndex = 1;
        // 
        // txtRate
        // 
        this.txtRate.Location = new System.Drawing.Point(325, 56);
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
        // btnDeleteRow
        // 
        this.btnDeleteRow.Location = new System.Drawing.Point(5, 6);
        this.btnDeleteRow.Name = StringLookup.alk(-374598716);
        this.btnDeleteRow.Size = new System.Drawing.Size(81, 23);
        this.btnDeleteRow.TabIndex = 0;
        this.btnDeleteRow.TabStop = false;
        this.btnDeleteRow.Text = StringLookup.alk(-374598865);
        this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
        this.btnDeleteRow.Enter += new System.EventHandler(this.btnDeleteRow_Enter);
        // 
        // memoNotes
        // 
        this.memoNotes.Location = new System.Drawing.Point(176, 10);
        this.memoNotes.Name = StringLookup.alk(-374601998);
        this.memoNotes.Properties.ValidateOnEnterKey = true;
        this.memoNotes.Size = new System.Drawing.Size(312, 37);
        this.memoNotes.TabIndex = 0;
        this.memoNotes.EditValueChanged += new System.EventHandler(this.memoNotes_EditValueChanged);
        this.memoNotes.Enter += new System.EventHandler(this.memoNotes_Enter);
        // 
        // lblTotal
        // 
        this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTotal.Location = new System.Drawing.Point(55, 9);
        this.lblTotal.Name = StringLookup.alk(-374583815);
        this.lblTotal.Size = new System.Drawing.Size(62, 13);
        this.lblTotal.TabIndex = 29;
        this.lblTotal.Text = StringLookup.alk(-374827970);
        // 
        // btnPickAccount
        // 
        this.btnPickAccount.Image = ImageResources.GetImage095();
        this.btnPickAccount.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnPickAccount.Location = new System.Drawing.Point(215, 30);
        this.btnPickAccount.Name = StringLookup.alk(-374806091);
        this.btnPickAccount.Size = new System.Drawing.Size(28, 24);
        this.btnPickAccount.TabIndex = 3;
        this.btnPickAccount.TabStop = false;
        this.btnPickAccount.Click += new System.EventHandler(this.btnPickAccount_Click);
        // 
        // txtTotal
        // 
        this.txtTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtTotal.Location = new System.Drawing.Point(124, 6);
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
        this.txtBranch.Location = new System.Drawing.Point(66, 32);
        this.txtBranch.Name = StringLookup.alk(-374598852);
        this.txtBranch.Size = new System.Drawing.Size(63, 20);
        this.txtBranch.TabIndex = 1;
        // 
        // txtTime
        // 
        this.txtTime.Enabled = false;
        this.txtTime.Location = new System.Drawing.Point(66, 9);
        this.txtTime.Name = StringLookup.alk(-374598864);
        this.txtTime.Size = new System.Drawing.Size(63, 20);
        this.txtTime.TabIndex = 0;
        // 
        // dateTransaction
        // 
        this.dateTransaction.EditValue = null;
        this.dateTransaction.Location = new System.Drawing.Point(526, 9);
        this.dateTransaction.Name = StringLookup.alk(-374599362);
        this.dateTransaction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateTransaction.Properties.ValidateOnEnterKey = true;
        this.dateTransaction.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateTransaction.Size = new System.Drawing.Size(105, 20);
        this.dateTransaction.TabIndex = 7;
        this.dateTransaction.EditValueChanged += new System.EventHandler(this.dateTransaction_EditValueChanged);
        this.dateTransaction.Enter += new System.EventHandler(this.dateTransaction_Enter);
        // 
        // txtNumber
        // 
        this.txtNumber.Location = new System.Drawing.Point(82, 9);
        this.txtNumber.Name = StringLookup.alk(-374599215);
        this.txtNumber.Properties.MaxLength = 46;
        this.txtNumber.Properties.ValidateOnEnterKey = true;
        this.txtNumber.Size = new System.Drawing.Size(129, 20);
        this.txtNumber.TabIndex = 0;
        this.txtNumber.EditValueChanged += new System.EventHandler(this.txtNumber_EditValueChanged);
        this.txtNumber.Enter += new System.EventHandler(this.txtNumber_Enter);
        // 
        // gridDetail
        // 
        this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridDetail.Location = new System.Drawing.Point(0, 83);
        this.gridDetail.MainView = this.gridViewDetail;
        this.gridDetail.Name = StringLookup.alk(-374599410);
        this.gridDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoDiscount,
            this.repoPayment});
        this.gridDetail.Size = new System.Drawing.Size(775, 245);
        this.gridDetail.TabIndex = 1;
        this.gridDetail.TabStop = false;
        this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDetail});
        this.gridDetail.Enter += new System.EventHandler(this.gridDetail_Enter);
        this.gridDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridDetail_KeyDown);
        // 
        // gridViewDetail
        // 
        this.gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKey,
            this.colStatus,
            this.colReference,
            this.colDate,
            this.colDueDate,
            this.colCurrency,
            this.colRate,
            this.colOutstanding,
            this.colDiscount,
            this.colBalance,
            this.colPayment});
        this.gridViewDetail.GridControl = this.gridDetail;
        this.gridViewDetail.Name = StringLookup.alk(-374599423);
        this.gridViewDetail.OptionsSelection.MultiSelect = true;
        this.gridViewDetail.OptionsView.ShowGroupPanel = false;
        this.gridViewDetail.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewDetail_CustomRowCellEdit);
        this.gridViewDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewDetail_PopupMenuShowing);
        this.gridViewDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewDetail_CellValueChanged);
        this.gridViewDetail.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewDetail_CellValueChanging);
        this.gridViewDetail.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewDetail_ValidateRow);
        this.gridViewDetail.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewDetail_ValidatingEditor);
        // 
        // colKey
        // 
        this.colKey.Caption = StringLookup.alk(-374599405);
        this.colKey.FieldName = StringLookup.alk(-374597164);
        this.colKey.Name = StringLookup.alk(-374599325);
        this.colKey.Width = 32;
        // 
        // colStatus
        // 
        this.colStatus.Caption = StringLookup.alk(-374599311);
        this.colStatus.FieldName = StringLookup.alk(-374597339);
        this.colStatus.Name = StringLookup.alk(-374599358);
        this.colStatus.Width = 30;
        // 
        // colReference
        // 
        this.colReference.AppearanceHeader.Options.UseTextOptions = true;
        this.colReference.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colReference.Caption = StringLookup.alk(-374600725);
        this.colReference.FieldName = StringLookup.alk(-374826803);
        this.colReference.Name = StringLookup.alk(-374828008);
        this.colReference.OptionsColumn.AllowEdit = false;
        this.colReference.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colReference.OptionsColumn.ReadOnly = true;
        this.colReference.OptionsFilter.AllowAutoFilter = false;
        this.colReference.OptionsFilter.AllowFilter = false;
        this.colReference.Visible = true;
        this.colReference.VisibleIndex = 0;
        this.colReference.Width = 90;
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
        this.colDate.Width = 58;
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
        this.colDueDate.Width = 71;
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
        this.colCurrency.Width = 64;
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
        this.colRate.Width = 71;
        // 
        // colOutstanding
        // 
        this.colOutstanding.AppearanceHeader.Options.UseTextOptions = true;
        this.colOutstanding.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colOutstanding.Caption = StringLookup.alk(-374409822);
        this.colOutstanding.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.colOutstanding.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colOutstanding.FieldName = StringLookup.alk(-374802996);
        this.colOutstanding.Name = StringLookup.alk(-374828114);
        this.colOutstanding.OptionsColumn.AllowEdit = false;
        this.colOutstanding.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colOutstanding.OptionsFilter.AllowAutoFilter = false;
        this.colOutstanding.OptionsFilter.AllowFilter = false;
        this.colOutstanding.Visible = true;
        this.colOutstanding.VisibleIndex = 5;
        // 
        // colDiscount
        // 
        this.colDiscount.AppearanceHeader.Options.UseTextOptions = true;
        this.colDiscount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDiscount.Caption = StringLookup.alk(-374521268);
        this.colDiscount.ColumnEdit = this.repoDiscount;
        this.colDiscount.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colDiscount.FieldName = StringLookup.alk(-374862052);
        this.colDiscount.Name = StringLookup.alk(-374478673);
        this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDiscount.OptionsFilter.AllowAutoFilter = false;
        this.colDiscount.OptionsFilter.AllowFilter = false;
        this.colDiscount.Visible = true;
        this.colDiscount.VisibleIndex = 6;
        this.colDiscount.Width = 88;
        // 
        // repoDiscount
        // 
        this.repoDiscount.AutoHeight = false;
        this.repoDiscount.Mask.EditMask = StringLookup.alk(-374582079);
        this.repoDiscount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoDiscount.Name = StringLookup.alk(-374806340);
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
        this.colBalance.Width = 99;
        // 
        // colPayment
        // 
        this.colPayment.AppearanceHeader.Options.UseTextOptions = true;
        this.colPayment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPayment.Caption = StringLookup.alk(-374828099);
        this.colPayment.ColumnEdit = this.repoPayment;
        this.colPayment.FieldName = StringLookup.alk(-374861974);
        this.colPayment.Name = StringLookup.alk(-374828150);
        this.colPayment.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPayment.OptionsFilter.AllowAutoFilter = false;
        this.colPayment.OptionsFilter.AllowFilter = false;
        this.colPayment.Visible = true;
        this.colPayment.VisibleIndex = 8;
        this.colPayment.Width = 98;
        // 
        // repoPayment
        // 
        this.repoPayment.AutoHeight = false;
        this.repoPayment.DisplayFormat.FormatString = StringLookup.alk(-374582079);
        this.repoPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoPayment.Mask.EditMask = StringLookup.alk(-374582079);
        this.repoPayment.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoPayment.Name = StringLookup.alk(-374828137);
        // 
        // panelButtons
        // 
        this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.btnNew);
        this.panelButtons.Controls.Add(this.btnPrint);
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Controls.Add(this.panelClose);
        this.panelButtons.Controls.Add(this.btnSave);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 55);
        this.panelButtons.Name = StringLookup.alk(-374598907);
        this.panelButtons.Size = new System.Drawing.Size(775, 36);
        this.panelButtons.TabIndex = 2;
        // 
        // btnNew
        // 
        this.btnNew.Image = ImageResources.GetImage004();
        this.btnNew.Location = new System.Drawing.Point(7, 6);
        this.btnNew.Name = StringLookup.alk(-374598884);
        this.btnNew.Size = new System.Drawing.Size(84, 24);
        this.btnNew.TabIndex = 0;
        this.btnNew.Text = StringLookup.alk(-374598804);
        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
        this.btnNew.Enter += new System.EventHandler(this.btnNew_Enter);
        // 
        // btnPrint
        // 
        this.btnPrint.Image = ImageResources.GetImage120();
        this.btnPrint.Location = new System.Drawing.Point(277, 6);
        this.btnPrint.Name = StringLookup.alk(-374598785);
        this.btnPrint.Size = new System.Drawing.Size(84, 24);
        this.btnPrint.TabIndex = 3;
        this.btnPrint.Text = StringLookup.alk(-374598800);
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        this.btnPrint.Enter += new System.EventHandler(this.btnPrint_Enter);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ImageResources.GetImage008();
        this.btnDelete.Location = new System.Drawing.Point(187, 6);
        this.btnDelete.Name = StringLookup.alk(-374583904);
        this.btnDelete.Size = new System.Drawing.Size(84, 24);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = StringLookup.alk(-374583887);
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        this.btnDelete.Enter += new System.EventHandler(this.btnDelete_Enter);
        // 
        // panelClose
        // 
        this.panelClose.Controls.Add(this.btnClose);
        this.panelClose.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelClose.Location = new System.Drawing.Point(673, 0);
        this.panelClose.Name = StringLookup.alk(-374598844);
        this.panelClose.Size = new System.Drawing.Size(102, 36);
        this.panelClose.TabIndex = 5;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.btnClose.Location = new System.Drawing.Point(12, 6);
        this.btnClose.Name = StringLookup.alk(-374574434);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = StringLookup.alk(-374582789);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.btnClose.Enter += new System.EventHandler(this.btnClose_Enter);
        // 
        // btnSave
        // 
        this.btnSave.Image = ImageResources.GetImage137();
        this.btnSave.Location = new System.Drawing.Point(97, 6);
        this.btnSave.Name = StringLookup.alk(-374573054);
        this.btnSave.Size = new System.Drawing.Size(84, 24);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = StringLookup.alk(-374573038);
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        this.btnSave.Enter += new System.EventHandler(this.btnSave_Enter);
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringLookup.alk(-374598821);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // gridView3
        // 
        this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView3.Name = StringLookup.alk(-374599007);
        this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView3.OptionsView.ShowGroupPanel = false;
        // 
        // timerClock
        // 
        this.timerClock.Enabled = true;
        this.timerClock.Interval = 1000;
        this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
        // 
        // panelBottom
        // 
        this.panelBottom.Controls.Add(this.lblNotes);
        this.panelBottom.Controls.Add(this.panelTotals);
        this.panelBottom.Controls.Add(this.panelButtons);
        this.panelBottom.Controls.Add(this.btnDeleteRow);
        this.panelBottom.Controls.Add(this.memoNotes);
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 328);
        this.panelBottom.Name = StringLookup.alk(-374598991);
        this.panelBottom.Size = new System.Drawing.Size(775, 91);
        this.panelBottom.TabIndex = 2;
        // 
        // lblNotes
        // 
        this.lblNotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblNotes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNotes.Location = new System.Drawing.Point(97, 12);
        this.lblNotes.Name = StringLookup.alk(-374599162);
        this.lblNotes.Size = new System.Drawing.Size(76, 13);
        this.lblNotes.TabIndex = 60;
        this.lblNotes.Text = StringLookup.alk(-374599151);
        // 
        // panelTotals
        // 
        this.panelTotals.Controls.Add(this.lblPosted);
        this.panelTotals.Controls.Add(this.chkPosted);
        this.panelTotals.Controls.Add(this.txtTotal);
        this.panelTotals.Controls.Add(this.lblTotal);
        this.panelTotals.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelTotals.Location = new System.Drawing.Point(504, 0);
        this.panelTotals.Name = StringLookup.alk(-374599032);
        this.panelTotals.Size = new System.Drawing.Size(271, 55);
        this.panelTotals.TabIndex = 1;
        // 
        // lblPosted
        // 
        this.lblPosted.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPosted.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblPosted.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPosted.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPosted.Location = new System.Drawing.Point(55, 30);
        this.lblPosted.Name = StringLookup.alk(-374584190);
        this.lblPosted.Size = new System.Drawing.Size(62, 13);
        this.lblPosted.TabIndex = 31;
        this.lblPosted.Text = StringLookup.alk(-374828062);
        // 
        // chkPosted
        // 
        this.chkPosted.Location = new System.Drawing.Point(121, 28);
        this.chkPosted.Name = StringLookup.alk(-374828044);
        this.chkPosted.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.alk(-374583713), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkPosted.Properties.Appearance.Options.UseFont = true;
        this.chkPosted.Properties.Caption = string.Empty;
        this.chkPosted.Size = new System.Drawing.Size(26, 19);
        this.chkPosted.TabIndex = 30;
        this.chkPosted.CheckedChanged += new System.EventHandler(this.chkPosted_CheckedChanged);
        // 
        // lblReferenceNo
        // 
        this.lblReferenceNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblReferenceNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblReferenceNo.Location = new System.Drawing.Point(457, 59);
        this.lblReferenceNo.Name = StringLookup.alk(-374573310);
        this.lblReferenceNo.Size = new System.Drawing.Size(67, 13);
        this.lblReferenceNo.TabIndex = 35;
        this.lblReferenceNo.Text = StringLookup.alk(-374828090);
        // 
        // txtReferenceNo
        // 
        this.txtReferenceNo.Location = new System.Drawing.Point(527, 56);
        this.txtReferenceNo.Name = StringLookup.alk(-374806406);
        this.txtReferenceNo.Properties.ValidateOnEnterKey = true;
        this.txtReferenceNo.Size = new System.Drawing.Size(104, 20);
        this.txtReferenceNo.TabIndex = 9;
        this.txtReferenceNo.EditValueChanged += new System.EventHandler(this.txtReferenceNo_EditValueChanged);
        // 
        // lblPaymentType
        // 
        this.lblPaymentType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPaymentType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPaymentType.Location = new System.Drawing.Point(457, 35);
        this.lblPaymentType.Name = StringLookup.alk(-374584047);
        this.lblPaymentType.Size = new System.Drawing.Size(67, 13);
        this.lblPaymentType.TabIndex = 31;
        this.lblPaymentType.Text = StringLookup.alk(-374828072);
        // 
        // cmbPaymentType
        // 
        this.cmbPaymentType.Location = new System.Drawing.Point(527, 32);
        this.cmbPaymentType.Name = StringLookup.alk(-374828251);
        this.cmbPaymentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbPaymentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.cmbPaymentType.Size = new System.Drawing.Size(104, 20);
        this.cmbPaymentType.TabIndex = 8;
        this.cmbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentType_SelectedIndexChanged);
        // 
        // panelHeader
        // 
        this.panelHeader.Controls.Add(this.lblReferenceNo);
        this.panelHeader.Controls.Add(this.txtCurrency);
        this.panelHeader.Controls.Add(this.txtReferenceNo);
        this.panelHeader.Controls.Add(this.lblCashAccount);
        this.panelHeader.Controls.Add(this.lookupCashAccount);
        this.panelHeader.Controls.Add(this.lblRate);
        this.panelHeader.Controls.Add(this.lblPaymentType);
        this.panelHeader.Controls.Add(this.lblCurrency);
        this.panelHeader.Controls.Add(this.cmbPaymentType);
        this.panelHeader.Controls.Add(this.lblPartner);
        this.panelHeader.Controls.Add(this.lblDate);
        this.panelHeader.Controls.Add(this.lblNumber);
        this.panelHeader.Controls.Add(this.panelInfo);
        this.panelHeader.Controls.Add(this.txtNumber);
        this.panelHeader.Controls.Add(this.dateTransaction);
        this.panelHeader.Controls.Add(this.lookupPartner);
        this.panelHeader.Controls.Add(this.txtRate);
        this.panelHeader.Controls.Add(this.btnPickAccount);
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = StringLookup.alk(-374574119);
        this.panelHeader.Size = new System.Drawing.Size(775, 83);
        this.panelHeader.TabIndex = 0;
        // 
        // txtCurrency
        // 
        this.txtCurrency.Location = new System.Drawing.Point(325, 32);
        this.txtCurrency.Name = StringLookup.alk(-374508322);
        this.txtCurrency.Size = new System.Drawing.Size(126, 20);
        this.txtCurrency.TabIndex = 5;
        // 
        // lblCashAccount
        // 
        this.lblCashAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCashAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCashAccount.Location = new System.Drawing.Point(243, 12);
        this.lblCashAccount.Name = StringLookup.alk(-374584007);
        this.lblCashAccount.Size = new System.Drawing.Size(76, 13);
        this.lblCashAccount.TabIndex = 62;
        this.lblCashAccount.Text = StringLookup.alk(-374602281);
        // 
        // lookupCashAccount
        // 
        this.lookupCashAccount.Location = new System.Drawing.Point(325, 9);
        this.lookupCashAccount.Name = StringLookup.alk(-374596907);
        this.lookupCashAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupCashAccount.Properties.NullText = string.Empty;
        this.lookupCashAccount.Size = new System.Drawing.Size(126, 20);
        this.lookupCashAccount.TabIndex = 4;
        this.lookupCashAccount.EditValueChanged += new System.EventHandler(this.lookupCashAccount_EditValueChanged);
        this.lookupCashAccount.Enter += new System.EventHandler(this.lookupCashAccount_Enter);
        // 
        // lblRate
        // 
        this.lblRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRate.Location = new System.Drawing.Point(243, 58);
        this.lblRate.Name = StringLookup.alk(-374602459);
        this.lblRate.Size = new System.Drawing.Size(76, 13);
        this.lblRate.TabIndex = 60;
        this.lblRate.Text = StringLookup.alk(-374602438);
        // 
        // lblCurrency
        // 
        this.lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCurrency.Location = new System.Drawing.Point(243, 35);
        this.lblCurrency.Name = StringLookup.alk(-374573127);
        this.lblCurrency.Size = new System.Drawing.Size(76, 13);
        this.lblCurrency.TabIndex = 59;
        this.lblCurrency.Text = StringLookup.alk(-374573170);
        // 
        // lblPartner
        // 
        this.lblPartner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPartner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPartner.Location = new System.Drawing.Point(4, 35);
        this.lblPartner.Name = StringLookup.alk(-374548748);
        this.lblPartner.Size = new System.Drawing.Size(76, 13);
        this.lblPartner.TabIndex = 57;
        this.lblPartner.Text = StringLookup.alk(-374431704);
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDate.Location = new System.Drawing.Point(457, 12);
        this.lblDate.Name = StringLookup.alk(-374599042);
        this.lblDate.Size = new System.Drawing.Size(67, 13);
        this.lblDate.TabIndex = 56;
        this.lblDate.Text = StringLookup.alk(-374599094);
        // 
        // lblNumber
        // 
        this.lblNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNumber.Location = new System.Drawing.Point(4, 12);
        this.lblNumber.Name = StringLookup.alk(-374572992);
        this.lblNumber.Size = new System.Drawing.Size(76, 13);
        this.lblNumber.TabIndex = 55;
        this.lblNumber.Text = StringLookup.alk(-374599078);
        // 
        // panelInfo
        // 
        this.panelInfo.Controls.Add(this.lblUser);
        this.panelInfo.Controls.Add(this.lblBranch);
        this.panelInfo.Controls.Add(this.lblTime);
        this.panelInfo.Controls.Add(this.txtTime);
        this.panelInfo.Controls.Add(this.txtBranch);
        this.panelInfo.Controls.Add(this.txtUser);
        this.panelInfo.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelInfo.Location = new System.Drawing.Point(638, 0);
        this.panelInfo.Name = StringLookup.alk(-374574404);
        this.panelInfo.Size = new System.Drawing.Size(137, 83);
        this.panelInfo.TabIndex = 10;
        // 
        // lblUser
        // 
        this.lblUser.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblUser.Location = new System.Drawing.Point(9, 59);
        this.lblUser.Name = StringLookup.alk(-374602483);
        this.lblUser.Size = new System.Drawing.Size(51, 13);
        this.lblUser.TabIndex = 64;
        this.lblUser.Text = StringLookup.alk(-374599248);
        // 
        // lblBranch
        // 
        this.lblBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblBranch.Location = new System.Drawing.Point(6, 35);
        this.lblBranch.Name = StringLookup.alk(-374599276);
        this.lblBranch.Size = new System.Drawing.Size(54, 13);
        this.lblBranch.TabIndex = 61;
        this.lblBranch.Text = StringLookup.alk(-374599169);
        // 
        // lblTime
        // 
        this.lblTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTime.Location = new System.Drawing.Point(6, 12);
        this.lblTime.Name = StringLookup.alk(-374599182);
        this.lblTime.Size = new System.Drawing.Size(54, 13);
        this.lblTime.TabIndex = 60;
        this.lblTime.Text = StringLookup.alk(-374599203);
        // 
        // LedgerEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 419);
        this.Controls.Add(this.gridDetail);
        this.Controls.Add(this.panelHeader);
        this.Controls.Add(this.panelBottom);
        this.KeyPreview = true;
        this.Name = StringLookup.alk(-374828236);
        this.Text = StringLookup.alk(-374496433);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LedgerEntryForm_FormClosing);
        this.Load += new System.EventHandler(this.LedgerEntryForm_Load);
        this.Shown += new System.EventHandler(this.LedgerEntryForm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LedgerEntryForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.lookupPartner.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoNotes.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTransaction.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTransaction.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDiscount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPayment)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelClose.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelTotals.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkPosted.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReferenceNo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType.Properties)).EndInit();
        this.panelHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCashAccount.Properties)).EndInit();
        this.panelInfo.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

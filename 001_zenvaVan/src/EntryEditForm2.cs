/*
 * Runs a form that creates, shows, edits and deletes one bill, stored as a master row and one
 * detail row. The master row holds an account, currency, rate and credit amount, and the detail
 * row holds the bank account side. The eosForm mode drives the form: stateProcess turns it into
 * button and read-only states, and most change handlers call toEditMode to switch Browse to Edit.
 * Save and delete queue their statements for both tables in one RecordWriter and commit them
 * together. ReferenceUpdater2 supplies bill numbers, renames them in the same batch when the code
 * changes, and releases them on delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// State shared between handlers lives in two fields. eosForm is the current mode, and eosLoadData
/// is the bill number the form was loaded or reserved with.
/// </summary>
public sealed class EntryEditForm2 : DevExpress.XtraEditors.XtraForm
{
    #region FORM EVENTS

    /// <summary>
    /// Opens the form for a new bill. The Load handler sees Add mode and calls newBill, which
    /// reserves a number.
    /// </summary>
    public EntryEditForm2()
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        permissionChecker = new PermissionChecker();
        eosForm = ValueConverter.EditMode.Add;
        // permissionChecker must already exist here because stateProcess calls setReadOnly, which
        // queries it.
        stateProcess();
    }

    /// <summary>
    /// Opens an existing bill. The Load handler later passes eosLoadData to LoadData, which
    /// switches to Browse once rows are found.
    /// </summary>
    public EntryEditForm2(string loadData)
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        configReader = new ConfigReader();
        allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        permissionChecker = new PermissionChecker();
        eosForm = ValueConverter.EditMode.Edit;
        stateProcess();
        // stateProcess does not read eosLoadData in Edit mode, so setting it after that call is
        // harmless; only the Load handler uses it.
        eosLoadData = loadData;
    }

    /// <summary>
    /// Maps the mode to button states. simpleButton1 starts a new bill, simpleButton2 opens the
    /// picker, simpleButton3 saves and simpleButton4 deletes. Unknown modes leave the controls
    /// unchanged.
    /// </summary>
    private void stateProcess()
    {
        switch (eosForm)
        {
            // A bill that is not yet saved can only be saved or discarded. New and picker are off,
            // and the delete button gets its own image and caption.
            case ValueConverter.EditMode.Add:
                simpleButton1.Enabled = false;
                simpleButton2.Enabled = false;
                simpleButton4.Enabled = true;
                simpleButton3.Enabled = true;
                simpleButton4.Image = ImageResources.GetImage008();
                simpleButton4.Text = StringLookup.Get(-374583887);
                setReadOnly(false);
                break;
            case ValueConverter.EditMode.Edit:
                simpleButton1.Enabled = true;
                simpleButton2.Enabled = true;
                simpleButton4.Enabled = true;
                simpleButton3.Enabled = true;
                simpleButton4.Image = ImageResources.GetImage059();
                simpleButton4.Text = StringLookup.Get(-374574324);
                setReadOnly(false);
                break;
            // Browse differs from Edit only in disabling save, so a change must first move the
            // form to Edit through toEditMode.
            case ValueConverter.EditMode.Browse:
                simpleButton1.Enabled = true;
                simpleButton2.Enabled = true;
                simpleButton4.Enabled = true;
                simpleButton3.Enabled = false;
                simpleButton4.Image = ImageResources.GetImage059();
                simpleButton4.Text = StringLookup.Get(-374574324);
                setReadOnly(false);
                break;
            // A deleted bill leaves only the new button usable. The fields are reset by clearData
            // and then locked.
            case ValueConverter.EditMode.Deleted:
                simpleButton1.Enabled = true;
                simpleButton2.Enabled = false;
                simpleButton4.Enabled = false;
                simpleButton3.Enabled = false;
                simpleButton4.Image = ImageResources.GetImage008();
                clearData();
                simpleButton4.Text = StringLookup.Get(-374583887);
                setReadOnly(true);
                ValueConverter.SetStatus(ValueConverter.HintDeleted);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Passing true locks the editable fields. When the Restricted permission check returns true,
    /// the bill code and time stay locked whatever tf is. Both currency combos are always read-only
    /// because the account change handlers fill them.
    /// </summary>
    private void setReadOnly(bool tf)
    {
        bool bo = permissionChecker.Check(StringLookup.Get(-374603370),
                              PermissionChecker.AccessLevel.Restricted,
                              true);
        if (bo == true)
        {
            eosBillCode.Properties.ReadOnly = true;
            eosTime.Properties.ReadOnly = true;
        }
        else
        {
            eosBillCode.Properties.ReadOnly = tf;
            eosTime.Properties.ReadOnly = tf;
        }
        eosCurrencyType.Properties.ReadOnly = true;
        eosBankCurrencyType.Properties.ReadOnly = true;
        eosValue.Properties.ReadOnly = tf;
        eosBankValue.Properties.ReadOnly = tf;
        eosMountOfCredit.Properties.ReadOnly = tf;
        eosNote.Properties.ReadOnly = tf;
        luAccount.Properties.ReadOnly = tf;
        luBankAccount.Properties.ReadOnly = tf;
    }

    /// <summary>
    /// Resets every field to defaults: the login name as operator, the current time, zero amounts
    /// and the user's branch. It reloads the currency lists and both account lookups, then clears
    /// the account selections. Because the date editor setup depends on eosForm, set the mode
    /// before calling this.
    /// </summary>
    private void clearData()
    {
        eosBillCode.Text = string.Empty;
        eosOperator.EditValue = AppSettings.LoginName;
        eosTime.EditValue = DateTime.Now;
        eosCurrencyType.Text = string.Empty;
        eosBankCurrencyType.Text = string.Empty;
        eosValue.EditValue = 0m;
        eosBankValue.EditValue = 0m;
        eosMountOfCredit.EditValue = 0m;
        eosNote.Text = string.Empty;
        eosBranch.EditValue = PermissionChecker.BranchId;

        ValueConverter.SetStatus(ValueConverter.HintDefault);

        allocationEngine.FillCurrencies(eosCurrencyType);
        allocationEngine.FillCurrencies(eosBankCurrencyType);
        configReader.BindLookup(luAccount, StringLookup.Get(-374587157));
        configReader.BindLookup(luBankAccount, StringLookup.Get(-374587157));
        luAccount.EditValue = string.Empty;
        luBankAccount.EditValue = string.Empty;
        ValueConverter.ConfigureRateEdit(eosValue);
        ValueConverter.ConfigureRateEdit(eosBankValue);
        // simpleButton1_Click calls this once before setting Add and again through newBill after,
        // so the Add date setup is the one that stays.
        if (eosForm == ValueConverter.EditMode.Add)
            ValueConverter.ConfigureNewDateEdit(eosTime);
        else
            ValueConverter.ConfigureDateEdit(eosTime);
    }

    /// <summary>
    /// The reference updater is built here, before the mode branch, because newBill needs it to
    /// reserve a number.
    /// </summary>
    private void EntryEditForm2_Load(object sender, EventArgs e)
    {
        referenceUpdater = new ReferenceUpdater2(billType);

        if (eosForm == ValueConverter.EditMode.Add)
        {
            newBill();
        }
        else if (eosForm == ValueConverter.EditMode.Edit)
        {
            LoadData(eosLoadData);
        }

        // This only hides the currency and rate controls. Their values are still written on save.
        if (AppSettings.MultiCurrency == false)
        {
            eosCurrencyType.Visible = false;
            eosValue.Visible = false;
            labelCurrency.Visible = false;
            labelRate.Visible = false;
            eosBankCurrencyType.Visible = false;
            eosBankValue.Visible = false;
            labelBankCurrency.Visible = false;
            labelBankRate.Visible = false;
        }
    }

    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Only Browse changes to Edit. Add, Edit and Deleted stay as they are, so setting fields while
    /// loading or adding never flips the mode.
    /// </summary>
    private void toEditMode()
    {
        if (eosForm == ValueConverter.EditMode.Browse)
        {
            eosForm = ValueConverter.EditMode.Edit;
            stateProcess();
        }
    }

    /// <summary>
    /// Refreshes every open form whose Name matches the looked-up name. Any form with that name
    /// must be a ListForm4 for the cast to succeed.
    /// </summary>
    private void refreshListForm()
    {
        string formName = StringLookup.Get(-374603592);
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(formName))
            {
                ListForm4 listForm = (ListForm4)form;
                listForm.RefreshList();
            }
        }
    }

    /// <summary>
    /// Records the reserved number in eosLoadData. On save, a different code in the box means the
    /// reservation must be renamed.
    /// </summary>
    private void newBill()
    {
        clearData();
        eosBillCode.Text = referenceUpdater.NextNumber();
        eosLoadData = eosBillCode.Text;
    }

    /// <summary>
    /// Deletes the current bill. A bill that was never saved only gives back its reserved number. A
    /// stored bill needs the Delete permission and has its detail and master rows removed in one
    /// commit. When confirm is false the question is skipped, as FormClosing does when discarding.
    /// </summary>
    private void delData(bool confirm)
    {
        string Msg;
        RecordWriter cs;
        string BillNo;
        int intNo;

        if (eosForm == ValueConverter.EditMode.Edit || eosForm == ValueConverter.EditMode.Browse)
        {
            bool bo = permissionChecker.Check(StringLookup.Get(-374603370),
                                  PermissionChecker.AccessLevel.Delete,
                                  true);
            if (bo == false)
                return;
        }

        Msg = string.Empty;
        intNo = 0;
        BillNo = eosBillCode.Text.Trim();
        ValueConverter.SetProgress(0);

        // When confirm is true, a No answer returns with nothing changed, apart from the progress
        // indicator already set to 0.
        if (confirm)
        {
            if (eosForm == ValueConverter.EditMode.Add)
            {
                Msg = string.Format(StringLookup.Get(-374603617), BillNo);
            }
            else if (eosForm == ValueConverter.EditMode.Edit || eosForm == ValueConverter.EditMode.Browse)
            {
                Msg = string.Format(StringLookup.Get(-374603569), BillNo);
            }
            if (MessageBox.Show(Msg, AppInfo.Title,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
            {
                return;
            }
        }

        // Nothing was written for an Add-mode bill, so releasing the number and switching to
        // Deleted is enough.
        if (eosForm == ValueConverter.EditMode.Add)
        {
            ValueConverter.SetProgress(50);
            referenceUpdater.Release(BillNo);
            eosForm = ValueConverter.EditMode.Deleted;
            stateProcess();
            ValueConverter.SetProgress(100);
            return;
        }

        if (eosForm == ValueConverter.EditMode.Edit || eosForm == ValueConverter.EditMode.Browse)
        {
            cs = new RecordWriter();
            string Error = string.Empty;
            ValueConverter.SetProgress(30);

            // Both deletes match the bill number column against the trimmed bill code. Each
            // Begin/Where/End group is only queued, and Commit runs them together.
            cs.Begin(RecordWriter.BatchKind.Delete, detailTable);
            cs.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), BillNo, string.Empty);
            cs.End();

            ValueConverter.SetProgress(60);

            cs.Begin(RecordWriter.BatchKind.Delete, masterTable);
            cs.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), BillNo, string.Empty);
            cs.End();

            // Commit returns 0 on success. Any other value shows Error, keeps the mode and leaves
            // the number reserved.
            intNo = cs.Commit(out Error);
            cs = null;

            if (intNo == 0)
            {
                refreshListForm();
                referenceUpdater.Release(BillNo);
                eosForm = ValueConverter.EditMode.Deleted;
                stateProcess();
                ValueConverter.SetProgress(100);
                return;
            }

            Msg = StringLookup.Get(-374598520) + Error;
            MessageBox.Show(Msg, AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Disables the rate box when the selected currency text equals AppSettings.UserId, and enables
    /// it for any other currency.
    /// </summary>
    private void applyChange()
    {
        if (eosCurrencyType.Text.Equals(AppSettings.UserId))
            eosValue.Enabled = false;
        else
            eosValue.Enabled = true;
    }

    /// <summary>
    /// Does the same for the bank side, comparing the bank currency text with AppSettings.UserId.
    /// </summary>
    private void applyBankChange()
    {
        if (eosBankCurrencyType.Text.Equals(AppSettings.UserId))
            eosBankValue.Enabled = false;
        else
            eosBankValue.Enabled = true;
    }

    /// <summary>
    /// Loads a bill. It clears the form, queues two SQL parts (the second bound to BillNo) and
    /// fills a table. A positive result from Fill, or no rows, leaves the cleared form in its
    /// current mode.
    /// </summary>
    private void LoadData(string BillNo)
    {
        clearData();
        dataAccess.AddSql(StringLookup.Get(-374601822));
        dataAccess.AddSql(StringLookup.Get(-374598005), BillNo);

        DataTable dt = null;
        int intNo = dataAccess.Fill(StringLookup.Get(-374597992), ref dt);
        if (intNo > 0)
            return;

        if ((dt != null) && (dt.Rows.Count > 0))
        {
            // Only the first returned row is read. Each value goes through ValueConverter so
            // database nulls become text, dates or numbers.
            eosBillCode.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374597610)]);
            eosOperator.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374601691)]);
            luAccount.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374587202)]);
            eosTime.EditValue = ValueConverter.ToDateValue(dt.Rows[0][StringLookup.Get(-374600762)]);
            eosCurrencyType.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374586843)]);
            eosValue.EditValue = ValueConverter.ToNumber(dt.Rows[0][StringLookup.Get(-374599582)]);
            eosMountOfCredit.EditValue = ValueConverter.ToNumber(dt.Rows[0][StringLookup.Get(-374601142)]);
            eosNote.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374600856)]);

            loadData(BillNo);
            // Browse is set only after every field is filled. The change handlers fired by those
            // assignments therefore find Edit or Add and do not call stateProcess midway.
            eosForm = ValueConverter.EditMode.Browse;
            stateProcess();
        }
    }

    /// <summary>
    /// Reads the detail row for the bill into the bank-side controls. It also fills the hidden
    /// eosDetailKey, which saveData uses as the key for updating the detail row.
    /// </summary>
    private void loadData(string BillNo)
    {
        dataAccess.AddSql(StringLookup.Get(-374601787));
        dataAccess.AddSql(StringLookup.Get(-374598005), BillNo);

        DataTable dt = null;
        int intNo = dataAccess.Fill(StringLookup.Get(-374597992), ref dt);
        if (intNo > 0)
            return;

        if (dt != null)
        {
            eosDetailKey.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374597164)]);
            luBankAccount.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374587202)]);
            eosBankValue.EditValue = ValueConverter.ToNumber(dt.Rows[0][StringLookup.Get(-374599582)]);
            eosBankCurrencyType.EditValue = ValueConverter.ToText(dt.Rows[0][StringLookup.Get(-374586843)]);
        }

        dt = null;
    }

    /// <summary>
    /// Turns the credit amount into the bank-side amount. The calculation is picked by the rate
    /// mode of the main currency, and the bank rate mode is used only when the main mode is empty.
    /// Results are rounded to AppSettings.UserName decimal places. Any exception in the conversion
    /// leaves the result at 0. An unrecognised non-empty main mode also gives 0.
    /// </summary>
    private double calcBankAmount(string RateMode, string BankRateMode)
    {
        double sn = 0d;
        try
        {
            double amount = Convert.ToDouble(eosMountOfCredit.EditValue);
            if (RateMode.Equals(StringLookup.Get(-374572859)))
            {
                // Example with amount 100, rate 4 and bank rate 2: Round(100 / 4) = 25, and 25 × 2
                // = 50.
                sn = Math.Round(amount / Convert.ToDouble(eosValue.EditValue), AppSettings.UserName)
                     * Convert.ToDouble(eosBankValue.EditValue);
            }
            else if (RateMode.Equals(StringLookup.Get(-374601471)))
            {
                // With the same inputs: Round(100 × 4) = 400, and 400 / 2 = 200.
                sn = Math.Round(amount * Convert.ToDouble(eosValue.EditValue), AppSettings.UserName)
                     / Convert.ToDouble(eosBankValue.EditValue);
            }
            else if (RateMode.Equals(string.Empty))
            {
                // With no main mode, only the bank rate applies: 100 with bank rate 2 gives 200 in
                // the first mode and 50 in the second. With neither mode, the amount is returned
                // unchanged.
                if (BankRateMode.Equals(StringLookup.Get(-374572859)))
                    sn = Math.Round(amount * Convert.ToDouble(eosBankValue.EditValue), AppSettings.UserName);
                else if (BankRateMode.Equals(StringLookup.Get(-374601471)))
                    sn = Math.Round(amount / Convert.ToDouble(eosBankValue.EditValue), AppSettings.UserName);
                else
                    sn = amount;
            }
        }
        catch (Exception)
        {
        }
        return Math.Round(sn, AppSettings.UserName);
    }

    private DataAccess dataAccess;
    private AllocationEngine allocationEngine;
    private ConfigReader configReader;
    private ReferenceUpdater2 referenceUpdater;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Current mode: Add, Edit, Browse or Deleted. stateProcess must run after each change for the
    /// buttons to match, and the -2 save path skips it.
    /// </summary>
    private ValueConverter.EditMode eosForm;
    /// <summary>
    /// The bill type is passed to ReferenceUpdater2 and ItemPickerForm and written into each saved
    /// master row.
    /// </summary>
    private string billType = StringLookup.Get(-374602622);
    private string masterTable = StringLookup.Get(-374601200);
    private string detailTable = StringLookup.Get(-374601091);
    /// <summary>
    /// The bill number as last loaded, reserved or saved. The master update uses it as its WHERE
    /// key and Rename uses it as the old number, so it must change only after a successful commit.
    /// </summary>
    private string eosLoadData = string.Empty;

    #endregion

    /// <summary>
    /// Starts a new bill. It needs the Add permission and refuses while an Add or Edit is unsaved,
    /// so only Browse or Deleted can move on.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        bool bo = permissionChecker.Check(StringLookup.Get(-374603370),
                              PermissionChecker.AccessLevel.Add,
                              true);
        if (bo == false)
            return;

        if (eosForm == ValueConverter.EditMode.Edit || eosForm == ValueConverter.EditMode.Add)
        {
            string Msg = string.Format(StringLookup.Get(-374598408), eosBillCode.EditValue);
            MessageBox.Show(Msg, AppInfo.Title,
                            MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        clearData();
        eosForm = ValueConverter.EditMode.Add;
        stateProcess();
        newBill();
    }

    /// <summary>
    /// Opens the picker modally with the current bill code and type. The using block disposes the
    /// picker when it closes.
    /// </summary>
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        string BillNo = eosBillCode.Text.Trim();
        using (ItemPickerForm nf = new ItemPickerForm(BillNo, billType))
        {
            nf.ShowDialog();
        }
    }

    private void simpleButton3_Click(object sender, EventArgs e)
    {
        saveData();
    }

    /// <summary>
    /// Shows the wait cursor while delData runs with confirmation, then restores the normal cursor.
    /// </summary>
    private void simpleButton4_Click(object sender, EventArgs e)
    {
        ValueConverter.ShowWaitCursor();
        delData(true);
        ValueConverter.ShowDefaultCursor();
    }

    /// <summary>
    /// Validates the fields and writes the bill. Add mode inserts a master row and a detail row.
    /// Edit mode updates both. Renaming the bill number is added to the same commit. Only Edit
    /// checks a permission here, because a new bill is reached through simpleButton1_Click, which
    /// checks Add.
    /// </summary>
    private void saveData()
    {
        RecordWriter cs;
        string Msg;
        string BillNo;
        double BankAmount;
        int intNo;
        double Amount;
        string Error;
        DateTime ReceiveDate;
        string RateMode;
        string BankRateMode;
        string DetailKey;

        if (eosForm == ValueConverter.EditMode.Edit)
        {
            bool bo = permissionChecker.Check(StringLookup.Get(-374603370),
                                  PermissionChecker.AccessLevel.Edit,
                                  true);
            if (bo == false)
                return;
        }

        Msg = string.Empty;
        Error = string.Empty;
        intNo = -1;
        BillNo = eosBillCode.Text.Trim();

        // Checks run in a fixed order: code, time, account, bank account, currency, then amount.
        // The first failure shows its message, focuses that control and stops.
        if (eosBillCode.Text.Trim().Equals(string.Empty))
        {
            Msg = StringLookup.Get(-374597448);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            eosBillCode.Focus();
            return;
        }
        if (eosTime.EditValue == null)
        {
            Msg = StringLookup.Get(-374597485);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            eosTime.Focus();
            return;
        }
        if (luAccount.Text.Trim().Equals(string.Empty))
        {
            Msg = StringLookup.Get(-374601447);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            luAccount.Focus();
            return;
        }
        if (luBankAccount.Text.Trim().Equals(string.Empty))
        {
            Msg = StringLookup.Get(-374603742);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            luBankAccount.Focus();
            return;
        }
        if (eosCurrencyType.EditValue == null)
        {
            Msg = StringLookup.Get(-374601348);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            eosCurrencyType.Focus();
            return;
        }

        // The amount is rounded before the check. With 2 decimal places, 0.004 rounds to 0 and is
        // rejected.
        Amount = Convert.ToDouble(eosMountOfCredit.EditValue);
        Amount = Math.Round(Amount, AppSettings.UserName);
        if (Amount <= 0d)
        {
            Msg = StringLookup.Get(-374603755);
            MessageBox.Show(Msg, AppInfo.Title,
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            eosMountOfCredit.Focus();
            return;
        }

        ReceiveDate = DateTime.Now;
        ValueConverter.SetProgress(10);
        // Rate modes for both currencies come from allocationEngine and pick the formula in
        // calcBankAmount.
        RateMode = allocationEngine.GetRateMode(eosCurrencyType.Text);
        BankRateMode = allocationEngine.GetRateMode(eosBankCurrencyType.Text);

        if (eosForm == ValueConverter.EditMode.Add)
        {
            // A result of 1 from CheckExists means a master row with this bill number is already
            // stored, so the insert is refused.
            intNo = dataAccess.CheckExists(masterTable, StringLookup.Get(-374597610), BillNo);
            if (intNo == 1)
            {
                Msg = string.Format(StringLookup.Get(-374597532), BillNo);
                MessageBox.Show(Msg, AppInfo.Title,
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                eosBillCode.Focus();
                return;
            }

            DateTime picked = eosTime.DateTime;
            // A new bill keeps the picked day but takes the hour, minute and second from the
            // moment of saving.
            ReceiveDate = new DateTime(picked.Year, picked.Month, picked.Day,
                                       DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            cs = new RecordWriter();
            cs.Begin(RecordWriter.BatchKind.Insert, masterTable);
            cs.Set(StringLookup.Get(-374597610), BillNo);
            cs.Set(StringLookup.Get(-374601691), eosOperator.EditValue);
            cs.Set(StringLookup.Get(-374587202), luAccount.EditValue);
            cs.Set(StringLookup.Get(-374600762), ReceiveDate);
            cs.Set(StringLookup.Get(-374586843), eosCurrencyType.EditValue);
            cs.Set(StringLookup.Get(-374599582), eosValue.EditValue);
            cs.Set(StringLookup.Get(-374572288), billType);
            cs.Set(StringLookup.Get(-374601142), eosMountOfCredit.EditValue);
            // The credit amount is written under two master columns.
            cs.Set(StringLookup.Get(-374601676), eosMountOfCredit.EditValue);
            cs.Set(StringLookup.Get(-374600856), eosNote.EditValue.ToString());
            cs.Set(StringLookup.Get(-374601723), eosBranch.EditValue);
            cs.Set(StringLookup.Get(-374572788), DateTime.Now);
            cs.Set(StringLookup.Get(-374601703), AppSettings.StationCode);
            cs.End();
            ValueConverter.SetProgress(40);

            // The detail key joins the bill code, the operator text and the current tick count
            // with looked-up separators. The ticks make keys from different saves differ.
            DetailKey = eosBillCode.Text + StringLookup.Get(-374586280)
                + eosOperator.Text + StringLookup.Get(-374586280)
                + DateTime.Now.Ticks.ToString() + StringLookup.Get(-374603658);

            BankAmount = calcBankAmount(RateMode, BankRateMode);

            cs.Begin(RecordWriter.BatchKind.Insert, detailTable);
            cs.Set(StringLookup.Get(-374597164), DetailKey);
            // The detail row always gets the constant 1 in this column.
            cs.Set(StringLookup.Get(-374597320), 1);
            cs.Set(StringLookup.Get(-374597610), BillNo);
            cs.Set(StringLookup.Get(-374587202), luBankAccount.EditValue);
            cs.Set(StringLookup.Get(-374586843), eosBankCurrencyType.EditValue);
            cs.Set(StringLookup.Get(-374599582), eosBankValue.EditValue);
            cs.Set(StringLookup.Get(-374601142), BankAmount);
            cs.Set(StringLookup.Get(-374572788), DateTime.Now);
            cs.End();

            ValueConverter.SetProgress(70);

            // Rename is queued in the same RecordWriter, so the reservation moves only if the
            // inserts commit.
            if (!eosLoadData.Equals(BillNo))
            {
                referenceUpdater.Rename(eosLoadData, BillNo, ref cs);
            }
            intNo = cs.Commit(out Error);
            cs = null;

            if (intNo == 0)
            {
                // eosLoadData is updated before reloading. Later saves then update by the new
                // code, and later renames start from it.
                eosLoadData = BillNo;
                LoadData(BillNo);
                ValueConverter.SetProgress(100);
                Msg = string.Format(StringLookup.Get(-374597671), BillNo);
                MessageBox.Show(Msg, AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                eosForm = ValueConverter.EditMode.Browse;
                stateProcess();
                refreshListForm();
                ValueConverter.SetStatus(ValueConverter.DefaultSaveMode);
                return;
            }

            // A -2 result puts the form in Edit mode without calling stateProcess, so the buttons
            // stay as they are. The next save takes the update branch, keyed by eosLoadData.
            if (intNo == -2)
            {
                eosForm = ValueConverter.EditMode.Edit;
            }
            Msg = string.Format(StringLookup.Get(-374597876), BillNo, Error);
            MessageBox.Show(Msg, AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (eosForm == ValueConverter.EditMode.Edit)
        {
            DateTime picked = eosTime.DateTime;
            // Unlike Add, an edit keeps the time of day the user picked.
            ReceiveDate = new DateTime(picked.Year, picked.Month, picked.Day,
                                       picked.Hour, picked.Minute, picked.Second);

            cs = new RecordWriter();
            cs.Begin(RecordWriter.BatchKind.Update, masterTable);
            cs.Set(StringLookup.Get(-374597610), BillNo);
            cs.Set(StringLookup.Get(-374601691), eosOperator.EditValue);
            cs.Set(StringLookup.Get(-374587202), luAccount.EditValue);
            cs.Set(StringLookup.Get(-374600762), ReceiveDate);
            cs.Set(StringLookup.Get(-374586843), eosCurrencyType.EditValue);
            cs.Set(StringLookup.Get(-374599582), eosValue.EditValue);
            cs.Set(StringLookup.Get(-374572288), billType);
            cs.Set(StringLookup.Get(-374601142), eosMountOfCredit.EditValue);
            cs.Set(StringLookup.Get(-374601676), eosMountOfCredit.EditValue);
            cs.Set(StringLookup.Get(-374600856), eosNote.EditValue.ToString());
            cs.Set(StringLookup.Get(-374601624), eosBranch.EditValue);
            cs.Set(StringLookup.Get(-374572788), DateTime.Now);
            // The master row is found by its previous number (eosLoadData) and its code is set to
            // BillNo. This is how changing the code in the box renumbers a stored bill.
            cs.Where(StringLookup.Get(-374597610), StringLookup.Get(-374582135), eosLoadData, string.Empty);
            cs.End();
            ValueConverter.SetProgress(40);

            // The detail key comes from the hidden editor that loadData filled.
            DetailKey = eosDetailKey.EditValue.ToString();

            BankAmount = calcBankAmount(RateMode, BankRateMode);

            cs.Begin(RecordWriter.BatchKind.Update, detailTable);
            cs.Set(StringLookup.Get(-374597610), BillNo);
            cs.Set(StringLookup.Get(-374597320), 1);
            cs.Set(StringLookup.Get(-374587202), luBankAccount.EditValue);
            cs.Set(StringLookup.Get(-374586843), eosBankCurrencyType.EditValue);
            cs.Set(StringLookup.Get(-374599582), eosBankValue.EditValue);
            cs.Set(StringLookup.Get(-374601142), BankAmount);
            cs.Set(StringLookup.Get(-374572788), DateTime.Now);
            // The detail row is found by its own key rather than the bill number, so its bill
            // column can follow the renamed master.
            cs.Where(StringLookup.Get(-374597164), StringLookup.Get(-374582135), DetailKey, string.Empty);
            cs.End();

            ValueConverter.SetProgress(70);

            if (!eosLoadData.Equals(BillNo))
            {
                referenceUpdater.Rename(eosLoadData, BillNo, ref cs);
            }
            intNo = cs.Commit(out Error);
            cs = null;

            // On success, Edit follows the same reload, message, Browse, list refresh and status
            // steps as Add.
            if (intNo == 0)
            {
                eosLoadData = BillNo;
                LoadData(BillNo);
                ValueConverter.SetProgress(100);
                Msg = string.Format(StringLookup.Get(-374597671), BillNo);
                MessageBox.Show(Msg, AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                eosForm = ValueConverter.EditMode.Browse;
                stateProcess();
                refreshListForm();
                ValueConverter.SetStatus(ValueConverter.DefaultSaveMode);
                return;
            }

            Msg = string.Format(StringLookup.Get(-374597876), BillNo, Error);
            MessageBox.Show(Msg, AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Asks about an unsaved Add or Edit. Yes and Cancel both keep the form open. No lets it close,
    /// and in Add mode first discards the bill with delData(false), which gives back the reserved
    /// number with no question or permission check.
    /// </summary>
    private void EntryEditForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (eosForm == ValueConverter.EditMode.Edit || eosForm == ValueConverter.EditMode.Add)
        {
            string Msg = string.Format(StringLookup.Get(-374598721), eosBillCode.EditValue);
            DialogResult result = MessageBox.Show(Msg,
              AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.No)
            {
                if (eosForm == ValueConverter.EditMode.Add)
                    delData(false);
            }
        }
        // Runs for every close that goes ahead, restoring the default status hint.
        ValueConverter.SetStatus(ValueConverter.HintDefault);
    }

    /// <summary>
    /// Runs when the currency selection changes. It loads that currency's rate, enables or disables
    /// the rate box, and moves Browse to Edit.
    /// </summary>
    private void updateCurrency(object sender, EventArgs e)
    {
        eosValue.EditValue = allocationEngine.GetRate(eosCurrencyType.Text);
        applyChange();
        toEditMode();
    }

    /// <summary>
    /// Does the same for the bank currency and bank rate.
    /// </summary>
    private void updateBankCurrency(object sender, EventArgs e)
    {
        eosBankValue.EditValue = allocationEngine.GetRate(eosBankCurrencyType.Text);
        applyBankChange();
        toEditMode();
    }

    /// <summary>
    /// Takes the currency from the chosen account, puts it into the amount label, and shows the
    /// account's balance as of now. Convert.ToString turns a null selection into an empty string.
    /// In that case the balance lookup is skipped and the old balance stays visible.
    /// </summary>
    private void costomerChange(object sender, EventArgs e)
    {
        eosCurrencyType.EditValue = configReader.GetCurrency(Convert.ToString(luAccount.EditValue));
        labelAmount.Text = StringLookup.Get(-374603699) + eosCurrencyType.Text + StringLookup.Get(-374585661);
        if (!Convert.ToString(luAccount.EditValue).Equals(string.Empty))
        {
            double squ = configReader.GetBalance(DateTime.Now, luAccount.EditValue.ToString());
            eosBalance.EditValue = squ;
        }
        toEditMode();
    }

    private void simpleButton5_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The next handlers only move Browse to Edit when their field changes.
    /// </summary>
    private void billCodeChanged(object sender, EventArgs e)
    {
        toEditMode();
    }

    private void timeChanged(object sender, EventArgs e)
    {
        toEditMode();
    }

    /// <summary>
    /// A rate of zero or less is replaced by 1, which keeps the divisors in calcBankAmount
    /// positive. Assigning 1 raises this handler again, and the second pass stops because 1 &gt; 0.
    /// </summary>
    private void rateChange(object sender, EventArgs e)
    {
        if (Convert.ToDouble(eosValue.EditValue) <= 0d)
        {
            eosValue.EditValue = 1m;
        }
        toEditMode();
    }

    /// <summary>
    /// Sets the bank currency from the chosen bank account, then moves Browse to Edit.
    /// </summary>
    private void bankAccountChange(object sender, EventArgs e)
    {
        eosBankCurrencyType.EditValue = configReader.GetCurrency(luBankAccount.EditValue.ToString());
        toEditMode();
    }

    private void amountChanged(object sender, EventArgs e)
    {
        toEditMode();
    }

    private void noteChanged(object sender, EventArgs e)
    {
        toEditMode();
    }

    /// <summary>
    /// KeyPreview is on, so these shortcuts work from any field. Return sends a looked-up key
    /// sequence. Ctrl+1 is new, Ctrl+2 save, Ctrl+3 delete and Ctrl+4 picker, each only while its
    /// button is enabled. Ctrl+End closes. The click handlers ignore their null arguments.
    /// </summary>
    private void EntryEditForm2_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringLookup.Get(-374573042));
        }
        switch (e.KeyCode)
        {
            case Keys.D1:
            case Keys.NumPad1:
                if (e.Control == true)
                    if (simpleButton1.Enabled == true)
                        simpleButton1_Click(null, null);
                break;
            case Keys.D2:
            case Keys.NumPad2:
                if (e.Control == true)
                    if (simpleButton3.Enabled == true)
                        simpleButton3_Click(null, null);
                break;
            case Keys.D3:
            case Keys.NumPad3:
                if (e.Control == true)
                {
                    e.Handled = false;
                    if (simpleButton4.Enabled == true)
                        simpleButton4_Click(null, null);
                }
                break;
            case Keys.D4:
            case Keys.NumPad4:
                if (e.Control == true)
                    if (simpleButton2.Enabled == true)
                        simpleButton2_Click(null, null);
                break;
            case Keys.End:
                if (e.Control == true)
                    simpleButton5_Click(null, null);
                break;
            default:
                break;
        }
    }

    private void bankRateChange(object sender, EventArgs e)
    {
        if (Convert.ToDouble(eosBankValue.EditValue) <= 0d)
        {
            eosBankValue.EditValue = 1m;
        }
        toEditMode();
    }

    /// <summary>
    /// timer1 ticks every 1000 ms and writes the local time into the clock box in a looked-up
    /// format.
    /// </summary>
    private void timerTick(object sender, EventArgs e)
    {
        eoServerTimer.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
    }

    /// <summary>
    /// The Enter handlers below only set the status-bar hint for the field that gets focus.
    /// </summary>
    private void billCodeEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintBillNo);
    }

    private void timeEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintDate);
    }

    /// <summary>
    /// The account lookup is rebound on every entry, so the list is reloaded each time the field
    /// gets focus.
    /// </summary>
    private void costomerLoad(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintAccount);
        configReader.BindLookup(luAccount, StringLookup.Get(-374587157));
    }

    private void bankAccountEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintAccount);
        configReader.BindLookup(luBankAccount, StringLookup.Get(-374587157));
    }

    private void amountEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintAmount);
    }

    private void noteEnter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(ValueConverter.HintNote);
    }

    /// <summary>
    /// Focusing any of the buttons clears the status hint.
    /// </summary>
    private void simpleButton1_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void simpleButton3_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void simpleButton4_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void simpleButton2_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    private void simpleButton5_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatus(string.Empty);
    }

    /// <summary>
    /// components owns timer1, so disposing it stops the clock updates before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds and lays out the controls, with names and captions taken from StringLookup. It wires
    /// the currency combos to SelectedIndexChanged and the other editable fields to
    /// EditValueChanged and Enter. eosDetailKey stays hidden, and eosBalance, the clock, branch and
    /// operator boxes cannot be edited.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm2));
        this.panelTop = new System.Windows.Forms.Panel();
        this.labelBankRate = new DevExpress.XtraEditors.LabelControl();
        this.labelBankCurrency = new DevExpress.XtraEditors.LabelControl();
        this.eosBankCurrencyType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.eosBankValue = new DevExpress.XtraEditors.TextEdit();
        this.eosDetailKey = new DevExpress.XtraEditors.TextEdit();
        this.labelBankAccount = new DevExpress.XtraEditors.LabelControl();
        this.luBankAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.labelNote = new DevExpress.XtraEditors.LabelControl();
        this.labelAmount = new DevExpress.XtraEditors.LabelControl();
        this.eosMountOfCredit = new DevExpress.XtraEditors.TextEdit();
        this.labelAccount = new DevExpress.XtraEditors.LabelControl();
        this.eosNote = new DevExpress.XtraEditors.MemoEdit();
        this.luAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.labelRate = new DevExpress.XtraEditors.LabelControl();
        this.labelCurrency = new DevExpress.XtraEditors.LabelControl();
        this.labelDate = new DevExpress.XtraEditors.LabelControl();
        this.labelBillNo = new DevExpress.XtraEditors.LabelControl();
        this.panelRight = new System.Windows.Forms.Panel();
        this.labelOperator = new DevExpress.XtraEditors.LabelControl();
        this.labelBranch = new DevExpress.XtraEditors.LabelControl();
        this.labelServerTime = new DevExpress.XtraEditors.LabelControl();
        this.eoServerTimer = new DevExpress.XtraEditors.TextEdit();
        this.eosBranch = new DevExpress.XtraEditors.TextEdit();
        this.eosOperator = new DevExpress.XtraEditors.TextEdit();
        this.eosBillCode = new DevExpress.XtraEditors.TextEdit();
        this.eosTime = new DevExpress.XtraEditors.DateEdit();
        this.eosCurrencyType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.eosValue = new DevExpress.XtraEditors.TextEdit();
        this.panelButtons = new DevExpress.XtraEditors.PanelControl();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
        this.panelClose = new System.Windows.Forms.Panel();
        this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.labelBalance = new DevExpress.XtraEditors.LabelControl();
        this.eosBalance = new DevExpress.XtraEditors.TextEdit();
        this.panelTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.eosBankCurrencyType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBankValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosDetailKey.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luBankAccount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosMountOfCredit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosNote.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luAccount.Properties)).BeginInit();
        this.panelRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.eoServerTimer.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosOperator.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBillCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosTime.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosCurrencyType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelClose.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.eosBalance.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // panelTop
        //
        this.panelTop.Controls.Add(this.labelBalance);
        this.panelTop.Controls.Add(this.labelBankRate);
        this.panelTop.Controls.Add(this.eosBalance);
        this.panelTop.Controls.Add(this.labelBankCurrency);
        this.panelTop.Controls.Add(this.eosBankCurrencyType);
        this.panelTop.Controls.Add(this.eosBankValue);
        this.panelTop.Controls.Add(this.eosDetailKey);
        this.panelTop.Controls.Add(this.labelBankAccount);
        this.panelTop.Controls.Add(this.luBankAccount);
        this.panelTop.Controls.Add(this.labelNote);
        this.panelTop.Controls.Add(this.labelAmount);
        this.panelTop.Controls.Add(this.eosMountOfCredit);
        this.panelTop.Controls.Add(this.labelAccount);
        this.panelTop.Controls.Add(this.eosNote);
        this.panelTop.Controls.Add(this.luAccount);
        this.panelTop.Controls.Add(this.labelRate);
        this.panelTop.Controls.Add(this.labelCurrency);
        this.panelTop.Controls.Add(this.labelDate);
        this.panelTop.Controls.Add(this.labelBillNo);
        this.panelTop.Controls.Add(this.panelRight);
        this.panelTop.Controls.Add(this.eosBillCode);
        this.panelTop.Controls.Add(this.eosTime);
        this.panelTop.Controls.Add(this.eosCurrencyType);
        this.panelTop.Controls.Add(this.eosValue);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = StringLookup.Get(-374574119);
        this.panelTop.Size = new System.Drawing.Size(748, 244);
        this.panelTop.TabIndex = 0;
        //
        // labelBankRate
        //
        this.labelBankRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBankRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBankRate.Location = new System.Drawing.Point(419, 99);
        this.labelBankRate.Name = StringLookup.Get(-374603681);
        this.labelBankRate.Size = new System.Drawing.Size(33, 13);
        this.labelBankRate.TabIndex = 83;
        this.labelBankRate.Text = StringLookup.Get(-374602438);
        //
        // labelBankCurrency
        //
        this.labelBankCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBankCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBankCurrency.Location = new System.Drawing.Point(251, 99);
        this.labelBankCurrency.Name = StringLookup.Get(-374603693);
        this.labelBankCurrency.Size = new System.Drawing.Size(63, 13);
        this.labelBankCurrency.TabIndex = 82;
        this.labelBankCurrency.Text = StringLookup.Get(-374573170);
        //
        // eosBankCurrencyType
        //
        this.eosBankCurrencyType.Location = new System.Drawing.Point(320, 96);
        this.eosBankCurrencyType.Name = StringLookup.Get(-374587481);
        this.eosBankCurrencyType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.eosBankCurrencyType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.eosBankCurrencyType.Properties.ValidateOnEnterKey = true;
        this.eosBankCurrencyType.Size = new System.Drawing.Size(96, 20);
        this.eosBankCurrencyType.TabIndex = 7;
        this.eosBankCurrencyType.SelectedIndexChanged += new System.EventHandler(this.updateBankCurrency);
        //
        // eosBankValue
        //
        this.eosBankValue.Location = new System.Drawing.Point(455, 96);
        this.eosBankValue.Name = StringLookup.Get(-374587471);
        this.eosBankValue.Properties.Appearance.Options.UseTextOptions = true;
        this.eosBankValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.eosBankValue.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.eosBankValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosBankValue.Properties.Mask.EditMask = StringLookup.Get(-374601990);
        this.eosBankValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.eosBankValue.Properties.ValidateOnEnterKey = true;
        this.eosBankValue.Size = new System.Drawing.Size(100, 20);
        this.eosBankValue.TabIndex = 8;
        this.eosBankValue.EditValueChanged += new System.EventHandler(this.bankRateChange);
        //
        // eosDetailKey
        //
        this.eosDetailKey.Location = new System.Drawing.Point(107, 213);
        this.eosDetailKey.Name = StringLookup.Get(-374587489);
        this.eosDetailKey.Properties.MaxLength = 46;
        this.eosDetailKey.Properties.ValidateOnEnterKey = true;
        this.eosDetailKey.Size = new System.Drawing.Size(354, 20);
        this.eosDetailKey.TabIndex = 11;
        this.eosDetailKey.Visible = false;
        //
        // labelBankAccount
        //
        this.labelBankAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBankAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBankAccount.Location = new System.Drawing.Point(7, 97);
        this.labelBankAccount.Name = StringLookup.Get(-374583815);
        this.labelBankAccount.Size = new System.Drawing.Size(94, 13);
        this.labelBankAccount.TabIndex = 79;
        this.labelBankAccount.Text = StringLookup.Get(-374587409);
        //
        // luBankAccount
        //
        this.luBankAccount.Location = new System.Drawing.Point(107, 94);
        this.luBankAccount.Name = StringLookup.Get(-374587397);
        this.luBankAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luBankAccount.Properties.NullText = string.Empty;
        this.luBankAccount.Size = new System.Drawing.Size(129, 20);
        this.luBankAccount.TabIndex = 6;
        this.luBankAccount.EditValueChanged += new System.EventHandler(this.bankAccountChange);
        this.luBankAccount.Enter += new System.EventHandler(this.bankAccountEnter);
        //
        // labelNote
        //
        this.labelNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelNote.Location = new System.Drawing.Point(7, 172);
        this.labelNote.Name = StringLookup.Get(-374599162);
        this.labelNote.Size = new System.Drawing.Size(94, 13);
        this.labelNote.TabIndex = 60;
        this.labelNote.Text = StringLookup.Get(-374599151);
        //
        // labelAmount
        //
        this.labelAmount.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-374583713), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelAmount.Location = new System.Drawing.Point(7, 135);
        this.labelAmount.Name = StringLookup.Get(-374587448);
        this.labelAmount.Size = new System.Drawing.Size(94, 13);
        this.labelAmount.TabIndex = 77;
        this.labelAmount.Text = StringLookup.Get(-374602268);
        //
        // eosMountOfCredit
        //
        this.eosMountOfCredit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.eosMountOfCredit.Location = new System.Drawing.Point(107, 130);
        this.eosMountOfCredit.Name = StringLookup.Get(-374602251);
        this.eosMountOfCredit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
        this.eosMountOfCredit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-374583713), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.eosMountOfCredit.Properties.Appearance.Options.UseBackColor = true;
        this.eosMountOfCredit.Properties.Appearance.Options.UseFont = true;
        this.eosMountOfCredit.Properties.Appearance.Options.UseTextOptions = true;
        this.eosMountOfCredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.eosMountOfCredit.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.eosMountOfCredit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosMountOfCredit.Properties.EditFormat.FormatString = StringLookup.Get(-374582079);
        this.eosMountOfCredit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosMountOfCredit.Properties.Mask.EditMask = StringLookup.Get(-374582079);
        this.eosMountOfCredit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.eosMountOfCredit.Size = new System.Drawing.Size(191, 26);
        this.eosMountOfCredit.TabIndex = 9;
        this.eosMountOfCredit.EditValueChanged += new System.EventHandler(this.amountChanged);
        this.eosMountOfCredit.Enter += new System.EventHandler(this.amountEnter);
        //
        // labelAccount
        //
        this.labelAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelAccount.Location = new System.Drawing.Point(7, 73);
        this.labelAccount.Name = StringLookup.Get(-374584007);
        this.labelAccount.Size = new System.Drawing.Size(94, 13);
        this.labelAccount.TabIndex = 75;
        this.labelAccount.Text = StringLookup.Get(-374587430);
        //
        // eosNote
        //
        this.eosNote.Location = new System.Drawing.Point(107, 170);
        this.eosNote.Name = StringLookup.Get(-374601998);
        this.eosNote.Properties.ValidateOnEnterKey = true;
        this.eosNote.Size = new System.Drawing.Size(354, 37);
        this.eosNote.TabIndex = 10;
        this.eosNote.EditValueChanged += new System.EventHandler(this.noteChanged);
        this.eosNote.Enter += new System.EventHandler(this.noteEnter);
        //
        // luAccount
        //
        this.luAccount.Location = new System.Drawing.Point(107, 70);
        this.luAccount.Name = StringLookup.Get(-374596907);
        this.luAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luAccount.Properties.NullText = string.Empty;
        this.luAccount.Size = new System.Drawing.Size(129, 20);
        this.luAccount.TabIndex = 3;
        this.luAccount.EditValueChanged += new System.EventHandler(this.costomerChange);
        this.luAccount.Enter += new System.EventHandler(this.costomerLoad);
        //
        // labelRate
        //
        this.labelRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelRate.Location = new System.Drawing.Point(419, 73);
        this.labelRate.Name = StringLookup.Get(-374602459);
        this.labelRate.Size = new System.Drawing.Size(33, 13);
        this.labelRate.TabIndex = 60;
        this.labelRate.Text = StringLookup.Get(-374602438);
        //
        // labelCurrency
        //
        this.labelCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelCurrency.Location = new System.Drawing.Point(251, 73);
        this.labelCurrency.Name = StringLookup.Get(-374573127);
        this.labelCurrency.Size = new System.Drawing.Size(63, 13);
        this.labelCurrency.TabIndex = 59;
        this.labelCurrency.Text = StringLookup.Get(-374573170);
        //
        // labelDate
        //
        this.labelDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDate.Location = new System.Drawing.Point(7, 36);
        this.labelDate.Name = StringLookup.Get(-374599042);
        this.labelDate.Size = new System.Drawing.Size(94, 13);
        this.labelDate.TabIndex = 56;
        this.labelDate.Text = StringLookup.Get(-374599094);
        //
        // labelBillNo
        //
        this.labelBillNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBillNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBillNo.Location = new System.Drawing.Point(7, 12);
        this.labelBillNo.Name = StringLookup.Get(-374572992);
        this.labelBillNo.Size = new System.Drawing.Size(94, 13);
        this.labelBillNo.TabIndex = 55;
        this.labelBillNo.Text = StringLookup.Get(-374599078);
        //
        // panelRight
        //
        this.panelRight.Controls.Add(this.labelOperator);
        this.panelRight.Controls.Add(this.labelBranch);
        this.panelRight.Controls.Add(this.labelServerTime);
        this.panelRight.Controls.Add(this.eoServerTimer);
        this.panelRight.Controls.Add(this.eosBranch);
        this.panelRight.Controls.Add(this.eosOperator);
        this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelRight.Location = new System.Drawing.Point(613, 0);
        this.panelRight.Name = StringLookup.Get(-374574404);
        this.panelRight.Size = new System.Drawing.Size(135, 244);
        this.panelRight.TabIndex = 11;
        //
        // labelOperator
        //
        this.labelOperator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelOperator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelOperator.Location = new System.Drawing.Point(11, 59);
        this.labelOperator.Name = StringLookup.Get(-374602483);
        this.labelOperator.Size = new System.Drawing.Size(47, 13);
        this.labelOperator.TabIndex = 70;
        this.labelOperator.Text = StringLookup.Get(-374599248);
        //
        // labelBranch
        //
        this.labelBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBranch.Location = new System.Drawing.Point(9, 35);
        this.labelBranch.Name = StringLookup.Get(-374599276);
        this.labelBranch.Size = new System.Drawing.Size(49, 13);
        this.labelBranch.TabIndex = 61;
        this.labelBranch.Text = StringLookup.Get(-374599169);
        //
        // labelServerTime
        //
        this.labelServerTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelServerTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelServerTime.Location = new System.Drawing.Point(9, 12);
        this.labelServerTime.Name = StringLookup.Get(-374599182);
        this.labelServerTime.Size = new System.Drawing.Size(49, 13);
        this.labelServerTime.TabIndex = 60;
        this.labelServerTime.Text = StringLookup.Get(-374599203);
        //
        // eoServerTimer
        //
        this.eoServerTimer.Enabled = false;
        this.eoServerTimer.Location = new System.Drawing.Point(64, 9);
        this.eoServerTimer.Name = StringLookup.Get(-374598864);
        this.eoServerTimer.Size = new System.Drawing.Size(63, 20);
        this.eoServerTimer.TabIndex = 21;
        this.eoServerTimer.TabStop = false;
        //
        // eosBranch
        //
        this.eosBranch.Enabled = false;
        this.eosBranch.Location = new System.Drawing.Point(64, 32);
        this.eosBranch.Name = StringLookup.Get(-374598852);
        this.eosBranch.Size = new System.Drawing.Size(63, 20);
        this.eosBranch.TabIndex = 22;
        this.eosBranch.TabStop = false;
        //
        // eosOperator
        //
        this.eosOperator.Enabled = false;
        this.eosOperator.Location = new System.Drawing.Point(64, 55);
        this.eosOperator.Name = StringLookup.Get(-374599294);
        this.eosOperator.Size = new System.Drawing.Size(63, 20);
        this.eosOperator.TabIndex = 1;
        //
        // eosBillCode
        //
        this.eosBillCode.Location = new System.Drawing.Point(107, 9);
        this.eosBillCode.Name = StringLookup.Get(-374599215);
        this.eosBillCode.Properties.MaxLength = 46;
        this.eosBillCode.Properties.ValidateOnEnterKey = true;
        this.eosBillCode.Size = new System.Drawing.Size(129, 20);
        this.eosBillCode.TabIndex = 0;
        this.eosBillCode.EditValueChanged += new System.EventHandler(this.billCodeChanged);
        this.eosBillCode.Enter += new System.EventHandler(this.billCodeEnter);
        //
        // eosTime
        //
        this.eosTime.EditValue = null;
        this.eosTime.Location = new System.Drawing.Point(107, 33);
        this.eosTime.Name = StringLookup.Get(-374599362);
        this.eosTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.eosTime.Properties.ValidateOnEnterKey = true;
        this.eosTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.eosTime.Size = new System.Drawing.Size(129, 20);
        this.eosTime.TabIndex = 2;
        this.eosTime.EditValueChanged += new System.EventHandler(this.timeChanged);
        this.eosTime.Enter += new System.EventHandler(this.timeEnter);
        //
        // eosCurrencyType
        //
        this.eosCurrencyType.Location = new System.Drawing.Point(320, 70);
        this.eosCurrencyType.Name = StringLookup.Get(-374573156);
        this.eosCurrencyType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.eosCurrencyType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.eosCurrencyType.Properties.ValidateOnEnterKey = true;
        this.eosCurrencyType.Size = new System.Drawing.Size(96, 20);
        this.eosCurrencyType.TabIndex = 4;
        this.eosCurrencyType.SelectedIndexChanged += new System.EventHandler(this.updateCurrency);
        //
        // eosValue
        //
        this.eosValue.Location = new System.Drawing.Point(455, 70);
        this.eosValue.Name = StringLookup.Get(-374602010);
        this.eosValue.Properties.Appearance.Options.UseTextOptions = true;
        this.eosValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.eosValue.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.eosValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosValue.Properties.Mask.EditMask = StringLookup.Get(-374601990);
        this.eosValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.eosValue.Properties.ValidateOnEnterKey = true;
        this.eosValue.Size = new System.Drawing.Size(100, 20);
        this.eosValue.TabIndex = 5;
        this.eosValue.EditValueChanged += new System.EventHandler(this.rateChange);
        //
        // panelButtons
        //
        this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.simpleButton1);
        this.panelButtons.Controls.Add(this.simpleButton2);
        this.panelButtons.Controls.Add(this.simpleButton4);
        this.panelButtons.Controls.Add(this.panelClose);
        this.panelButtons.Controls.Add(this.simpleButton3);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 293);
        this.panelButtons.Name = StringLookup.Get(-374598907);
        this.panelButtons.Size = new System.Drawing.Size(748, 36);
        this.panelButtons.TabIndex = 1;
        //
        // simpleButton1
        //
        this.simpleButton1.Image = ImageResources.GetImage004();
        this.simpleButton1.Location = new System.Drawing.Point(7, 6);
        this.simpleButton1.Name = StringLookup.Get(-374598884);
        this.simpleButton1.Size = new System.Drawing.Size(84, 24);
        this.simpleButton1.TabIndex = 0;
        this.simpleButton1.Text = StringLookup.Get(-374598804);
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        this.simpleButton1.Enter += new System.EventHandler(this.simpleButton1_Enter);
        //
        // simpleButton2
        //
        this.simpleButton2.Image = ImageResources.GetImage120();
        this.simpleButton2.Location = new System.Drawing.Point(277, 6);
        this.simpleButton2.Name = StringLookup.Get(-374598785);
        this.simpleButton2.Size = new System.Drawing.Size(84, 24);
        this.simpleButton2.TabIndex = 3;
        this.simpleButton2.Text = StringLookup.Get(-374598800);
        this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
        this.simpleButton2.Enter += new System.EventHandler(this.simpleButton2_Enter);
        //
        // simpleButton4
        //
        this.simpleButton4.Image = ImageResources.GetImage008();
        this.simpleButton4.Location = new System.Drawing.Point(187, 6);
        this.simpleButton4.Name = StringLookup.Get(-374583904);
        this.simpleButton4.Size = new System.Drawing.Size(84, 24);
        this.simpleButton4.TabIndex = 2;
        this.simpleButton4.Text = StringLookup.Get(-374583887);
        this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
        this.simpleButton4.Enter += new System.EventHandler(this.simpleButton4_Enter);
        //
        // panelClose
        //
        this.panelClose.Controls.Add(this.simpleButton5);
        this.panelClose.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelClose.Location = new System.Drawing.Point(646, 0);
        this.panelClose.Name = StringLookup.Get(-374598844);
        this.panelClose.Size = new System.Drawing.Size(102, 36);
        this.panelClose.TabIndex = 4;
        //
        // simpleButton5
        //
        this.simpleButton5.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-374574413))));
        this.simpleButton5.Location = new System.Drawing.Point(11, 6);
        this.simpleButton5.Name = StringLookup.Get(-374574434);
        this.simpleButton5.Size = new System.Drawing.Size(84, 24);
        this.simpleButton5.TabIndex = 0;
        this.simpleButton5.Text = StringLookup.Get(-374582789);
        this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
        this.simpleButton5.Enter += new System.EventHandler(this.simpleButton5_Enter);
        //
        // simpleButton3
        //
        this.simpleButton3.Image = ImageResources.GetImage137();
        this.simpleButton3.Location = new System.Drawing.Point(97, 6);
        this.simpleButton3.Name = StringLookup.Get(-374573054);
        this.simpleButton3.Size = new System.Drawing.Size(84, 24);
        this.simpleButton3.TabIndex = 1;
        this.simpleButton3.Text = StringLookup.Get(-374573038);
        this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
        this.simpleButton3.Enter += new System.EventHandler(this.simpleButton3_Enter);
        //
        // timer1
        //
        this.timer1.Enabled = true;
        this.timer1.Interval = 1000;
        this.timer1.Tick += new System.EventHandler(this.timerTick);
        //
        // labelBalance
        //
        this.labelBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBalance.Location = new System.Drawing.Point(357, 73);
        this.labelBalance.Name = StringLookup.Get(-374584047);
        this.labelBalance.Size = new System.Drawing.Size(176, 13);
        this.labelBalance.TabIndex = 82;
        this.labelBalance.Text = StringLookup.Get(-374602146);
        //
        // eosBalance
        //
        this.eosBalance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.eosBalance.Location = new System.Drawing.Point(251, 70);
        this.eosBalance.Name = StringLookup.Get(-374602311);
        this.eosBalance.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.eosBalance.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-374583713), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.eosBalance.Properties.Appearance.Options.UseBackColor = true;
        this.eosBalance.Properties.Appearance.Options.UseFont = true;
        this.eosBalance.Properties.Appearance.Options.UseTextOptions = true;
        this.eosBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.eosBalance.Properties.DisplayFormat.FormatString = StringLookup.Get(-374582079);
        this.eosBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosBalance.Properties.EditFormat.FormatString = StringLookup.Get(-374582079);
        this.eosBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.eosBalance.Properties.Mask.EditMask = StringLookup.Get(-374582079);
        this.eosBalance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.eosBalance.Properties.ReadOnly = true;
        this.eosBalance.Size = new System.Drawing.Size(100, 20);
        this.eosBalance.TabIndex = 81;
        //
        // EntryEditForm2
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(748, 329);
        this.Controls.Add(this.panelButtons);
        this.Controls.Add(this.panelTop);
        this.KeyPreview = true;
        this.Name = StringLookup.Get(-374603293);
        this.ShowInTaskbar = false;
        this.Text = StringLookup.Get(-374587608);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EntryEditForm2_FormClosing);
        this.Load += new System.EventHandler(this.EntryEditForm2_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EntryEditForm2_KeyDown);
        this.panelTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.eosBankCurrencyType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBankValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosDetailKey.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luBankAccount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosMountOfCredit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosNote.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luAccount.Properties)).EndInit();
        this.panelRight.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.eoServerTimer.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosOperator.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosBillCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosTime.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosCurrencyType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.eosValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelClose.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.eosBalance.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Container for components such as timer1, disposed together in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelTop;
    private DevExpress.XtraEditors.LabelControl labelNote;
    private DevExpress.XtraEditors.LabelControl labelAmount;
    /// <summary>
    /// Credit amount of the bill. Its numeric value is validated, rounded and passed to
    /// calcBankAmount.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit eosMountOfCredit;
    private DevExpress.XtraEditors.LabelControl labelAccount;
    private DevExpress.XtraEditors.MemoEdit eosNote;
    private DevExpress.XtraEditors.LookUpEdit luAccount;
    private DevExpress.XtraEditors.LabelControl labelRate;
    private DevExpress.XtraEditors.LabelControl labelCurrency;
    private DevExpress.XtraEditors.LabelControl labelDate;
    private DevExpress.XtraEditors.LabelControl labelBillNo;
    private System.Windows.Forms.Panel panelRight;
    private DevExpress.XtraEditors.LabelControl labelBranch;
    private DevExpress.XtraEditors.LabelControl labelServerTime;
    /// <summary>
    /// Clock display refreshed by timerTick. It is disabled and skipped by tabbing.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit eoServerTimer;
    private DevExpress.XtraEditors.TextEdit eosBranch;
    private DevExpress.XtraEditors.TextEdit eosBillCode;
    private DevExpress.XtraEditors.DateEdit eosTime;
    private DevExpress.XtraEditors.ComboBoxEdit eosCurrencyType;
    private DevExpress.XtraEditors.TextEdit eosOperator;
    private DevExpress.XtraEditors.TextEdit eosValue;
    private DevExpress.XtraEditors.LabelControl labelBankAccount;
    private DevExpress.XtraEditors.LookUpEdit luBankAccount;
    private DevExpress.XtraEditors.PanelControl panelButtons;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private DevExpress.XtraEditors.SimpleButton simpleButton4;
    private System.Windows.Forms.Panel panelClose;
    private DevExpress.XtraEditors.SimpleButton simpleButton5;
    private DevExpress.XtraEditors.SimpleButton simpleButton3;
    /// <summary>
    /// Hidden holder for the detail row key read by loadData, used as the WHERE value when the
    /// detail row is updated.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit eosDetailKey;
    private DevExpress.XtraEditors.LabelControl labelBankRate;
    private DevExpress.XtraEditors.LabelControl labelBankCurrency;
    private DevExpress.XtraEditors.ComboBoxEdit eosBankCurrencyType;
    private DevExpress.XtraEditors.TextEdit eosBankValue;
    /// <summary>
    /// One-second timer started at construction that drives timerTick.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private DevExpress.XtraEditors.LabelControl labelOperator;
    private DevExpress.XtraEditors.LabelControl labelBalance;
    /// <summary>
    /// Read-only balance of the chosen account, filled by costomerChange.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit eosBalance;
}

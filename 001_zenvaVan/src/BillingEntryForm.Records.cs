/*
 * Loads one billing order into the form, lets the user reprice, edit or remove its lines, and
 * saves it as one batch of commands. LoadRecord fills the header editors and form fields, then
 * LoadJournalRows rebuilds ledgerTable and LoadDetailRows rebuilds gridTable, which is bound to
 * dataGrid. LoadBalances and BuildScheduleRows fill the same editors and grid from another query,
 * and they mark every line with the value that RecalculateRows leaves unchanged. editMode decides
 * what SaveRecord does. In BillLoad or BillAdd it queues catalog commands and PostJournal's
 * commands into one RecordWriter, adds two update blocks, and executes them once. It moves to
 * BillSaved only when Execute returns 0. The fields isEnabledDefault, balance, lastAdjustment,
 * lineCount and categoryName are shared between the load, repricing and save methods.
 */
using System;
using System.Data;
using System.Windows.Forms; 
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository; 

public sealed partial class BillingEntryForm: DevExpress.XtraEditors.XtraForm 
{  
    /// <summary>
    /// Rows for this order that exist in storage but are gone from ledgerTable have commands queued
    /// for them. After that, each row still in ledgerTable that is marked new gets a posting
    /// queued. Everything is added to the caller's batch, and nothing runs until the batch is
    /// executed. Returns the result of a failed lookup (above 0), so that the caller sends
    /// nothing, and 0 otherwise.
    /// </summary>
    private int SyncLedgerRows(ref RecordWriter batch)
    {   
        String orderNumber, accountKey;
        Int32 rowIndex = -1;

        orderNumber = String.Empty;
        accountKey = String.Empty;

        String sql = String.Empty;
        // The first pass reads the order number from codeEdit.Text as typed, without trimming,
        // while SaveRecord trims it. Each stored row is matched to ledgerTable by the same key
        // column. For example, if storage holds keys A and B and ledgerTable holds only A, then
        // only B gets a command.
        orderNumber = codeEdit.Text;
        sql = StringLookup.Get(-374803457);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374850725), orderNumber);

        DataTable fbDtListKonto = null;
        // A positive result from Fill ends the method early and is passed back, so the caller
        // does not send the batch.
        int idb = dataAccess.Fill(StringLookup.Get(-374597992), ref fbDtListKonto);

        if (idb > 0)
            return idb;

        foreach (DataRow dr in fbDtListKonto.Rows)
        {
            accountKey = ValueConverter.ToText(dr[StringLookup.Get(-374851023)]);

            rowIndex = ValueConverter.FindRowIndex(ledgerTable, StringLookup.Get(-374851023), accountKey);

            if (rowIndex == -1)
            {
                catalog.QueueAuditedEntryCommand(accountKey, ValueConverter.ToText(dr[StringLookup.Get(-374550112)]), ValueConverter.ToText(dr[StringLookup.Get(-374850337)]), baseKey, ref batch);
            }
        }

        orderNumber = codeEdit.Text;
        // The second pass checks a second stored set against ledgerTable in the same way. Each
        // missing key queues a filter command that carries the stored sub-account and a fixed
        // looked-up value.
        sql = StringLookup.Get(-374803675);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374803826), orderNumber);

        fbDtListKonto = null;
        idb = dataAccess.Fill(StringLookup.Get(-374597992), ref fbDtListKonto);

        if (idb > 0)
            return idb;
        foreach (DataRow dr in fbDtListKonto.Rows)
        {
            accountKey = ValueConverter.ToText(dr[StringLookup.Get(-374851023)]);
            String subAccount = ValueConverter.ToText(dr[StringLookup.Get(-374850337)]);
            rowIndex = ValueConverter.FindRowIndex(ledgerTable, StringLookup.Get(-374851023), accountKey);

            if (rowIndex == -1)
            {
                catalog.QueueFilterCommand(accountKey, subAccount, baseKey, StringLookup.Get(-374582215), ref batch);
            }
        }

        // The third pass walks ledgerTable itself, including rows added in the grid and never
        // stored. Only rows whose marker column equals the value that BuildScheduleRows writes are
        // queued. Rows carrying the stored marker from LoadJournalRows, or the marker that
        // RecalculateRows sets, are skipped here.
        foreach (DataRow dr in ledgerTable.Rows)
        {
            orderNumber = codeEdit.Text;
            accountKey = ValueConverter.ToText(dr[StringLookup.Get(-374851023)]);               

            String baseAccount = String.Empty;
            String suffix = String.Empty;

            // Keys of five characters or fewer are never split, so baseAccount and suffix both
            // stay empty for them.
            if (accountKey.Length > 5)
            {                    
                // A 12-character key gives a 7-character baseAccount and, from the second
                // Substring, the last 5 characters as suffix.
                baseAccount = accountKey.Substring(0, accountKey.Length - 5);
                suffix = accountKey.Substring(baseAccount.Length, 5);
            }

            // LoadJournalRows appends this same looked-up value to the keys of its second query's
            // rows. Such rows go to QueueAuditRecord with the base key. All other rows go to
            // QueueLogEvent with the full key.
            if (!suffix.Equals(StringLookup.Get(-374803840)))
            {
                if (ValueConverter.ToText(dr[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
                {
                    catalog.QueueLogEvent(accountKey, ValueConverter.ToText(dr[StringLookup.Get(-374550112)]), ValueConverter.ToText(dr[StringLookup.Get(-374597164)]), orderNumber, baseKey, ref batch);
                }
            }
            else
            {                    
                if (ValueConverter.ToText(dr[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
                {
                    catalog.QueueAuditRecord(baseAccount, ValueConverter.ToText(dr[StringLookup.Get(-374550112)]), ValueConverter.ToText(dr[StringLookup.Get(-374597164)]), ValueConverter.ToText(dr[StringLookup.Get(-374801493)]), orderNumber, baseKey, StringLookup.Get(-374582255), ref batch);
                }
            }
        }
        // Reaching this point means all three passes ran. Commands were only queued into batch,
        // and storage is untouched until the caller executes it.
        return 0;
    }


    /// <summary>
    /// Fills the form from the first row returned for orderNumber, then rebuilds both tables. If
    /// Fill fails, the method returns before touching the form or isEnabledDefault.
    /// </summary>
    private void LoadRecord(String orderNumber)
    {      
        String sql = StringLookup.Get(-374803820);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);

        DataTable fbDtListBill = null;
        int idb = dataAccess.Fill(detailBatchId, ref fbDtListBill);
        if (idb > 0)
            return;            

        // While this flag is false, RecalculateRows returns at once. Setting editor values during
        // the load therefore cannot start a repricing pass.
        isEnabledDefault = false;          

        // The form is cleared even when the query returns no rows. An unknown order number then
        // leaves an empty form, and the flag is restored below.
        ResetForm();

        if (fbDtListBill != null && fbDtListBill.Rows.Count > 0)
        {
            codeEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374597610)]);
            customerEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374601691)]);
            categoryCombo.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802751)]);

            dateEdit.EditValue = ValueConverter.ToDateValue(fbDtListBill.Rows[0][StringLookup.Get(-374600762)]);
            customerLookup.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374470548)]);
            accountEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802898)]);

            rateTypeEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374599680)]);
            quantityEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374599582)]);
            barcodeEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374600856)]);

            discountInput.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374601676)]);
            adjustmentEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802920)]);
            penaltyEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374436580)]);

            interestEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802824)]);
            lateFeeEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802840)]);

            codeSetting = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802873)]);
            branchCode = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802860)]);
            billingAddress = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374803036)]);
            addressSetting = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374803024)]);
            billingState = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374803072)]);
            billingZip = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802961)]);
            billingPhone = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374803157)]);

            adjustmentEdit2.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802949)]);
            changeEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802996)]);
            commentEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802980)]);

            includeSurcharge = ValueConverter.ToBool(fbDtListBill.Rows[0][StringLookup.Get(-374803178)]);
            referenceInput.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374429475)]);
            amountInput.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374803145)]);

            // balance and lastAdjustment both start from the same stored column as amountInput.
            // balance then adds FetchNumberByCode for the account, while lastAdjustment keeps the
            // raw amount. For example, a stored 100 with 40 fetched gives balance 140 and
            // lastAdjustment 100.
            balance = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374803145)]);
            lastAdjustment = balance;

            balance = catalog.FetchNumberByCode(accountEdit.Text) + balance;

            // Both dates are cut to .Date before subtracting, so times of day do not count. A
            // second date ten days after the first sets daysEdit to 10. If any conversion throws,
            // both editors keep what ResetForm left.
            try
            {
                dateEdit2.EditValue = ValueConverter.ToDateTime(fbDtListBill.Rows[0][StringLookup.Get(-374803193)]).Date;
                daysEdit.Value = (ValueConverter.ToDateTime(fbDtListBill.Rows[0][StringLookup.Get(-374803193)]).Date - ValueConverter.ToDateTime(fbDtListBill.Rows[0][StringLookup.Get(-374600762)]).Date).Days;
            }
            catch (Exception)
            {

            }

            // The category text is kept here because PostJournal passes categoryName to every
            // status flag it queues at save time.
            categoryName = categoryCombo.Text;
            // Each loader replaces its own table: ledgerTable through CreateSummaryTable and
            // gridTable through CreateLineTable.
            LoadJournalRows(orderNumber);
            LoadDetailRows(orderNumber);

            double paidAmount = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374862052)]);
            double postedAmount = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374861974)]);

            // When any amount has been paid or posted (the sum of the two is above 0), the
            // customer, rate type and quantity editors become read-only and adding lines is
            // disabled.
            if (paidAmount + postedAmount > 0)
            {
                customerLookup.Properties.ReadOnly = true;
                addLineButton.Enabled = false;
                rateTypeEdit.Properties.ReadOnly = true;
                quantityEdit.Properties.ReadOnly = true;

            }
            // The handler is called directly with null arguments. This refreshes the edit button
            // and the editable column for whichever grid row is selected after rebinding.
            OnRowSelectionChanged(null, null);
            UpdateRateEditState();

            // SaveRecord takes its batch path only in BillLoad or BillAdd, so this mode is what
            // allows a loaded order to be saved.
            editMode = ValueConverter.EditMode.BillLoad;
            ApplyFormMode();

        }
        isEnabledDefault = true;
    }       

    /// <summary>
    /// Rebuilds gridTable from the stored lines of the order. Every line is marked with the stored
    /// marker, unlike BuildScheduleRows. A failed Fill returns before the grid is touched.
    /// </summary>
    private void LoadDetailRows(String orderNumber)
    {
        String sql = StringLookup.Get(-374803933);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);

        DataTable fbDtListCpaym = null;
        int idb = dataAccess.Fill(detailBatchId, ref fbDtListCpaym);
        if (idb > 0)
            return;

        int windex;            
        DataRow dasrow;
        int lineIndex = 0;

        CreateLineTable();                               

        if (fbDtListCpaym != null)
        {                
            for (windex = 0; windex < fbDtListCpaym.Rows.Count; windex++)
            {
                dasrow = gridTable.NewRow();
                
                //max row index
                lineIndex = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374597164)])));

                dasrow[StringLookup.Get(-374597164)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374597164)]);
                // The stored marker here is also what LoadJournalRows writes. RecalculateRows
                // replaces it when the row is repriced.
                dasrow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                dasrow[StringLookup.Get(-374521051)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374521051)]);
                dasrow[StringLookup.Get(-374572288)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374572288)]);
                dasrow[StringLookup.Get(-374597320)] = ValueConverter.ToShortDate(fbDtListCpaym.Rows[windex][StringLookup.Get(-374597320)]);

                dasrow[StringLookup.Get(-374550112)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550112)]);
                dasrow[StringLookup.Get(-374602098)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374602098)]);
                dasrow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374601142)]);
                dasrow[StringLookup.Get(-374446797)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374446797)]);

                dasrow[StringLookup.Get(-374550140)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550140)]);
                dasrow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550213)]);
                dasrow[StringLookup.Get(-374521268)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374521268)]);
                dasrow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374600381)]);
                dasrow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374600381)]);
                dasrow[StringLookup.Get(-374436580)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374436580)]);
                dasrow[StringLookup.Get(-374802553)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374802553)]);
                dasrow[StringLookup.Get(-374802452)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374802452)]);
                dasrow[StringLookup.Get(-374550727)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550727)]);
                dasrow[StringLookup.Get(-374802535)] = StringLookup.Get(-374582079);

                gridTable.Rows.Add(dasrow);

                if (lineIndex > lineCount)
                    lineCount = lineIndex;
            }

        }
        // The grid is rebound and totals are recalculated even when the query returned null, so
        // the view shows the fresh, possibly empty, table.
        dataGrid.DataSource = gridTable;
        RecalculateTotals();
        
        fbDtListCpaym = null;
    }

    /// <summary>
    /// Rebuilds ledgerTable from two queries, and every row gets the stored marker. The first query
    /// also filters by baseKey. If the second Fill fails, only the first set stays in the table.
    /// </summary>
    private void LoadJournalRows(String orderNumber)
    {
        String sql = StringLookup.Get(-374804024);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);
        dataAccess.AddParameter(StringLookup.Get(-374804126), baseKey);

        DataTable fbDtListKonto = null;

        int idb = dataAccess.Fill(StringLookup.Get(-374537635), ref fbDtListKonto);
        if (idb > 0)
            return;

        int windex;
        DataRow dasrow;

        CreateSummaryTable();


        if (fbDtListKonto != null)
        {
            for (windex = 0; windex < fbDtListKonto.Rows.Count; windex++)
            {
                dasrow = ledgerTable.NewRow();
                // The source's sub-account value goes into the same key column that grid rows use.
                // OnDeleteClick passes the grid's value of this column to RemoveRows on
                // ledgerTable.
                dasrow[StringLookup.Get(-374597164)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374850337)]);
                dasrow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                dasrow[StringLookup.Get(-374550112)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374550112)]);
                dasrow[StringLookup.Get(-374851023)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374851023)]);
                ledgerTable.Rows.Add(dasrow);
            }
        }
        fbDtListKonto = null;


        sql = StringLookup.Get(-374804108);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);

        fbDtListKonto = null;

        idb = dataAccess.Fill(StringLookup.Get(-374537635), ref fbDtListKonto);
        if (idb > 0)
            return;

        if (fbDtListKonto != null)
        {
            for (windex = 0; windex < fbDtListKonto.Rows.Count; windex++)
            {
                dasrow = ledgerTable.NewRow();
                dasrow[StringLookup.Get(-374597164)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374850337)]);
                dasrow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
                dasrow[StringLookup.Get(-374550112)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374550112)]);
                // This looked-up value is appended to the account key. SyncLedgerRows later
                // compares the last five characters of each key with the same value and sends
                // matching rows to QueueAuditRecord with the key before it.
                dasrow[StringLookup.Get(-374851023)] = ValueConverter.ToText(fbDtListKonto.Rows[windex][StringLookup.Get(-374851023)]) + StringLookup.Get(-374803840);
                ledgerTable.Rows.Add(dasrow);
            }
        }
        fbDtListKonto = null;
    }

    /// <summary>
    /// Fills the header editors from the first row and the grid through BuildScheduleRows. Unlike
    /// LoadRecord, it does not reset the form, change editMode or touch isEnabledDefault. A failed
    /// Fill or an empty result leaves the form as it is.
    /// </summary>
    private void LoadBalances(String orderNumber)
    {
        String sql = StringLookup.Get(-374804265);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);

        DataTable fbDtListBill = null;

        int idb = dataAccess.Fill(StringLookup.Get(-374518350), ref fbDtListBill);
        if (idb > 0)
            return;

        if (fbDtListBill != null && fbDtListBill.Rows.Count > 0)
        {
            double totalAmount = 0.00, paidFee = 0.00;

            customerLookup.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374470548)]);
            rateTypeEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374599680)]);
            quantityEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374599582)]);
            categoryCombo.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374802751)]);
            barcodeEdit.EditValue = ValueConverter.ToText(fbDtListBill.Rows[0][StringLookup.Get(-374600856)]);
            discountInput.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374601676)]);
            adjustmentEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802920)]);
            penaltyEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374436580)]);
            interestEdit.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374802824)]);
            referenceInput.EditValue = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374429475)]);

            totalAmount = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374803145)]);
            paidFee = ValueConverter.ToDouble(fbDtListBill.Rows[0][StringLookup.Get(-374804375)]);

            // The amount is the total less the paid fee. For example, 250 less 50 puts 200 in
            // amountInput, and balance and lastAdjustment both become 200. No FetchNumberByCode is
            // added here.
            amountInput.EditValue = totalAmount - paidFee;
            balance = Convert.ToDouble(amountInput.EditValue);
            lastAdjustment = balance;

            BuildScheduleRows(orderNumber);
        }
    }

    /// <summary>
    /// Rebuilds gridTable from schedule rows and marks each line with the marker that
    /// SyncLedgerRows and RecalculateRows treat as new. Row keys are built from the current
    /// codeEdit and customerEdit texts, not from the stored data.
    /// </summary>
    private void BuildScheduleRows(String orderNumber)
    {   
        String sql = StringLookup.Get(-374804362);
        dataAccess.SetQuery(sql);
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);

        DataTable fbDtListCpaym = null;

        int idb = dataAccess.Fill(StringLookup.Get(-374518350), ref fbDtListCpaym);
        if (idb > 0)
            return;

        int windex;
        DataRow dasrow;
        String rowKey;
        double price = 0.00, quantity = 0.00, discount = 0.00;

        CreateLineTable();

        if (fbDtListCpaym != null)
        {
            for (windex = 0; windex < fbDtListCpaym.Rows.Count; windex++)
            {
                String nikod = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550112)]);
                // The key is the order code, a separator, the customer text joined directly to the
                // item code, a separator, and the 1-based row number. The third row therefore ends
                // in the separator followed by 3.
                rowKey = codeEdit.Text + StringLookup.Get(-374586280) + customerEdit.Text + nikod + StringLookup.Get(-374586280) + (windex + 1).ToString();

                dasrow = gridTable.NewRow();

                price = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550213)]);
                quantity = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374804612)]);
                discount = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374521268)]);

                dasrow[StringLookup.Get(-374597164)] = rowKey;
                dasrow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597890);
                dasrow[StringLookup.Get(-374521051)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374521051)]);
                dasrow[StringLookup.Get(-374572288)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374572288)]);
                dasrow[StringLookup.Get(-374597320)] = ValueConverter.ToShortDate(fbDtListCpaym.Rows[windex][StringLookup.Get(-374597320)]);

                dasrow[StringLookup.Get(-374550112)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550112)]);
                dasrow[StringLookup.Get(-374602098)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374602098)]);
                // Both quantity columns start equal, because the source row has only one quantity
                // column.
                dasrow[StringLookup.Get(-374601142)] = quantity;
                dasrow[StringLookup.Get(-374446797)] = quantity;
                dasrow[StringLookup.Get(-374550140)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550140)]);
                dasrow[StringLookup.Get(-374550213)] = price;
                dasrow[StringLookup.Get(-374521268)] = discount;
                // The line value is the price less a percentage discount, times the quantity. For
                // example, price 20, discount 10 and quantity 3 give (20 − 2) × 3 = 54.
                // RecalculateRows uses the same formula.
                dasrow[StringLookup.Get(-374600381)] = ((price - (discount / 100d) * price) * quantity);
                dasrow[StringLookup.Get(-374436580)] = ValueConverter.ToDouble(fbDtListCpaym.Rows[windex][StringLookup.Get(-374436580)]);
                dasrow[StringLookup.Get(-374802553)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374597164)]);
                dasrow[StringLookup.Get(-374802535)] = StringLookup.Get(-374582079);
                dasrow[StringLookup.Get(-374802452)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374802452)]);
                dasrow[StringLookup.Get(-374550727)] = ValueConverter.ToText(fbDtListCpaym.Rows[windex][StringLookup.Get(-374550727)]);


                gridTable.Rows.Add(dasrow);

                // Unlike LoadDetailRows, this overwrites lineCount with the number of rows read so
                // far, so it ends equal to the row count.
                lineCount = windex + 1;
            }
        }
        dataGrid.DataSource = gridTable;
        RecalculateTotals();

        fbDtListCpaym = null;
    }

    /// <summary>
    /// Reprices every grid row at the current rate type and header quantity, then recalculates the
    /// totals and runs the recalculate handler.
    /// </summary>
    private void RecalculateRows()
    {
        double newbitravalue = 0.00;

        DataTable cpaymTbl = (DataTable)dataGrid.DataSource;

        String itemCode = String.Empty, itemName = String.Empty;

        newbitravalue = 0.00;

        if (!isEnabledDefault)
            return;

        // The quantity editor state follows the rate type even when the grid has no table bound.
        UpdateRateEditState();

        if (cpaymTbl == null)
            return;

        foreach (DataRow dr in cpaymTbl.Rows) 
        {
            itemCode = ValueConverter.ToText(dr[StringLookup.Get(-374550112)]);
            itemName = ValueConverter.ToText(dr[StringLookup.Get(-374550140)]);
            newbitravalue = catalog.FetchConvertedAmount(itemCode, itemName, rateTypeEdit.Text, Convert.ToDouble(quantityEdit.EditValue));

            // The price is rounded before it is stored and used below. With
            // AppSettings.PriceDecimals at 2, 12.3456 becomes 12.35. The line value is computed
            // from the rounded price and the row's own quantity column.
            newbitravalue = Math.Round(newbitravalue, AppSettings.PriceDecimals);

            dr[StringLookup.Get(-374550213)] = newbitravalue;

            dr[StringLookup.Get(-374600381)] = (newbitravalue - (ValueConverter.ToDouble(dr[StringLookup.Get(-374521268)]) / 100d) * newbitravalue) * ValueConverter.ToDouble(dr[StringLookup.Get(-374601142)]);
            // Every repriced row not still new gets this state marker, including rows that were
            // loaded as stored.
            if (!ValueConverter.ToText(dr[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                dr[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
            }
        }

        RecalculateTotals();            

        OnRecalculateClick(null, null);
    }

    /// <summary>
    /// The comparison is an exact, case-sensitive string match against AppSettings.DefaultRateType.
    /// Any other rate type text enables the quantity editor.
    /// </summary>
    private void UpdateRateEditState()
    {
        if(rateTypeEdit.Text.Equals(AppSettings.DefaultRateType))
        {
            quantityEdit.Enabled = false;                
        }
        else
        {
            quantityEdit.Enabled = true;
        }
    }

    /// <summary>
    /// Saves the order shown in codeEdit. The permission check, the status check and the balance
    /// check each stop the save before anything is written. In mode None it only updates
    /// references. In BillLoad or BillAdd it builds and executes one batch.
    /// </summary>
    private void SaveRecord(bool showMessages)
    {
        RecordWriter batch;            
        String message, orderNumber, displayNumber; 
        int result;
                  
        if (editMode == ValueConverter.EditMode.BillLoad || editMode == ValueConverter.EditMode.BillAdd)
        {
            if (!permissionChecker.HasAccess(StringLookup.Get(-374802434), PermissionChecker.AccessLevel.BillEdit, true))
                return;
        }

        message = String.Empty;
        result = 0;

        orderNumber = codeEdit.Text.Trim();

        displayNumber = codeEdit.Text.Trim();

        // A status of 2 stops the save, and the user sees a message only when showMessages is
        // true. Callers that pass false get no feedback.
        if (catalog.ResolveStatusByKind(orderNumber, baseKey) == 2)
        {
            if (showMessages)
            {
                message = String.Format(StringLookup.Get(-374804660), displayNumber);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return;
        }                        

        ValueConverter.SetProgress(0);

        // The progress bar is already at 0 when a check returning 2 ends the save, and this method
        // does not move it further.
        if (balanceCalculator.Check(orderNumber, showMessages) == 2)
            return;

        if (showMessages)
        {
            if (editMode == ValueConverter.EditMode.None)
            {
                message = String.Format(StringLookup.Get(-374804756), displayNumber);
            }
            else if (editMode == ValueConverter.EditMode.BillLoad || editMode == ValueConverter.EditMode.BillAdd)
            {
                message = String.Format(StringLookup.Get(-374517687), displayNumber);
            }

            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        // In mode None nothing is written through a batch. Only referenceUpdater runs before the
        // mode becomes BillSaved.
        if (editMode == ValueConverter.EditMode.None)
        {
            ValueConverter.SetProgress(50);

            referenceUpdater.Update(displayNumber);

            editMode = ValueConverter.EditMode.BillSaved;
            ApplyFormMode();

            ValueConverter.SetProgress(100);
        }
        else if (editMode == ValueConverter.EditMode.BillLoad || editMode == ValueConverter.EditMode.BillAdd)
        {
            ValueConverter.SetProgress(30);

            String errorText = String.Empty;

            batch = new RecordWriter();
            
            // The queue order is fixed: the order's command batch, a simple command, PostJournal's
            // per-row commands, and then the account amount.
            catalog.BuildCommandBatch(orderNumber, baseKey, ref batch);
            catalog.QueueSimpleCommand(orderNumber, baseKey, StringLookup.Get(-374582215), ref batch);
            PostJournal(orderNumber, ref batch);

            // The amount is negated before it is queued. An amountInput of 200 queues −200 for the
            // account in accountEdit.
            catalog.QueueAmountUpdate(accountEdit.Text, Convert.ToDouble(amountInput.EditValue) * -1d, ref batch);

            ValueConverter.SetProgress(50);

            // Each Begin/AddCondition/End block queues one update, limited by the order-number
            // condition, on a different target id. Both go into the same batch as the commands
            // queued above.
            batch.Begin(RecordWriter.BatchKind.Update, detailBatchId);
            batch.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), orderNumber, String.Empty);
            batch.End();

            ValueConverter.SetProgress(80);

            batch.Begin(RecordWriter.BatchKind.Update, currentRecordId);
            batch.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), orderNumber, String.Empty);  
            batch.End();

            // The whole batch runs in this single Execute call. When the result is nonzero,
            // editMode stays BillLoad or BillAdd, so the user can save again after the error
            // report.
            result = batch.Execute(out errorText);
            batch = null;

            if (result == 0)
            {
                CloseDuplicateForms();                  

                referenceUpdater.Update(displayNumber);            

                editMode = ValueConverter.EditMode.BillSaved;
                ApplyFormMode();

                ValueConverter.SetProgress(100);
            }
            else
            {
                message = String.Format(StringLookup.Get(-374804796), displayNumber);
                ErrorReporter.Report(message, errorText);
            }
        }            
    }        

    /// <summary>
    /// Queues two commands for each row the query returns for the order: a difference command and a
    /// status flag carrying categoryName. If Fill fails or returns null, nothing is queued, and
    /// SaveRecord still goes on to execute the rest of its batch.
    /// </summary>
    private void PostJournal(String orderNumber, ref RecordWriter batch)
    {   
        String sql = StringLookup.Get(-374804935);
        dataAccess.SetQuery(sql);           
        dataAccess.AddParameter(StringLookup.Get(-374598005), orderNumber);


        DataTable fbDtListKonto = null;

        int idb = dataAccess.Fill(detailBatchId, ref fbDtListKonto);
        if (idb > 0)
            return;

        if (fbDtListKonto == null)
            return;

        foreach (DataRow dr in fbDtListKonto.Rows)
        {
            catalog.QueueDifferenceCommand(ValueConverter.ToText(dr[StringLookup.Get(-374805033)]), ValueConverter.ToText(dr[StringLookup.Get(-374805207)]), ValueConverter.ToText(dr[StringLookup.Get(-374550543)]), ValueConverter.ToDouble(dr[StringLookup.Get(-374805192)]), ValueConverter.ToDouble(dr[StringLookup.Get(-374597274)]), 0.00, ref batch);
            // The flag gets the row's amount negated, while the difference command gets it
            // unchanged. A row amount of 75 is flagged as −75.
            catalog.QueueStatusFlag(ValueConverter.ToText(dr[StringLookup.Get(-374550543)]), categoryName, ValueConverter.ToText(dr[StringLookup.Get(-374550746)]), (-1d) * ValueConverter.ToDouble(dr[StringLookup.Get(-374597274)]), ValueConverter.ToText(dr[StringLookup.Get(-374572288)]), ref batch);
        }

        fbDtListKonto = null;
    }

    /// <summary>
    /// SaveRecords runs between BeginWait and EndWait, the same wrapping OnSaveClick uses.
    /// </summary>
    private void OnRefreshClick(object sender, System.EventArgs e)
    {
        ValueConverter.BeginWait();            
        SaveRecords();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// A new record starts only from a loaded or saved state. In BillAdd or None the user only gets
    /// a message showing the current code. Otherwise the form is cleared, the mode becomes None and
    /// a number is generated.
    /// </summary>
    private void OnNewClick(object sender, System.EventArgs e)
    {
        bool allowed;
        allowed = permissionChecker.HasAccess(StringLookup.Get(-374802434), PermissionChecker.AccessLevel.BillAdd, true);
        if (!allowed)
            return;

        if (editMode == ValueConverter.EditMode.BillAdd || editMode == ValueConverter.EditMode.None)        
        {   
            String mies = String.Format(StringLookup.Get(-374598408), codeEdit.EditValue);
            MessageBox.Show(mies, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        else
        {
            ResetForm();

            editMode = ValueConverter.EditMode.None; 
            ApplyFormMode();
            GenerateNumber();
        }
    }

    /// <summary>
    /// Passing true makes SaveRecord show its status message and ask for confirmation.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        ValueConverter.BeginWait();            
        SaveRecord(true);
        ValueConverter.EndWait();
    }

    private void OnCloseClick(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Removes the selected line from the grid and its matching rows from ledgerTable, but only in
    /// memory. Storage changes when a later save sends its batch.
    /// </summary>
    private void OnDeleteClick(object sender, System.EventArgs e)
    {

        int grdwiersz = -1;

        String nikod = String.Empty;
        String caly = String.Empty;            
        String mies = String.Empty;

        String ordno = codeEdit.Text.Trim();

        // With no selected row, indexing [0] throws and the catch leaves nikod empty, so the
        // method returns below without a message.
        try
        {
            grdwiersz = gridView.GetSelectedRows()[0];
            nikod = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374550112)).ToString();
            caly = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374597164)).ToString();
        }
        catch (Exception) {}

        if (nikod.Equals(String.Empty))
            return;

        // A result of 2 from SaveCodedEntry blocks the removal and names the item in a message.
        if (catalog.SaveCodedEntry(ordno, nikod, caly, baseKey) == 2)
        {
            mies = String.Format(StringLookup.Get(-374805239), nikod);
            MessageBox.Show(mies, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        mies = String.Format(StringLookup.Get(-374598552), nikod);
        if (MessageBox.Show(mies, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridView.DeleteRow(grdwiersz);
            ValueConverter.RemoveRows(ledgerTable, caly);
            ValueConverter.RefreshTable((DataTable)dataGrid.DataSource);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens EntryEditorForm for the selected line with a scaled value and the shared ledgerTable.
    /// It returns to edit mode only when the editor reports confirmation.
    /// </summary>
    private void OnEditRowClick(object sender, System.EventArgs e)
    {
        int grdwiersz = -1;

        String nikod = String.Empty; 
        String caly = String.Empty;
        String itemName = String.Empty;
        String wspolczynnik1 = String.Empty;            
        String mies = String.Empty;
        
        double  nou = 0.0, scaledValue = 0.00;            

        try
        {
            grdwiersz = gridView.GetSelectedRows()[0];
            nikod = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374550112)).ToString();                
            caly = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374597164)).ToString();
            itemName = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374550140)).ToString();            
            wspolczynnik1 = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374521051)).ToString();

            nou = (double)gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374601142));
        }
        catch (Exception) {} 

        if (nikod.Equals(String.Empty))
        {
            mies = String.Format(StringLookup.Get(-374805342));
            MessageBox.Show(mies, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // A row whose kind column holds this looked-up value cannot be edited and gets a message
        // instead.
        if (wspolczynnik1.Equals(StringLookup.Get(-374582079)))
        {
            mies = String.Format(StringLookup.Get(-374805353));
            MessageBox.Show(mies, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The scaled value comes from the item code, the item name and the line's quantity. nou
        // stays 0.0 if reading the quantity throws.
        scaledValue = catalog.FetchScaledValue(nikod, itemName, nou);
        EntryEditorForm editor = new EntryEditorForm(nikod, caly, null, scaledValue, baseKey, ledgerTable);
        editor.ShowDialog();
        
        if (editor.IsConfirmed())
        {
            ReturnToEditMode();
        }
    }

    /// <summary>
    /// Updates the editable column, the edit button, the picture and the category items for the
    /// selected row, and runs any pending totals recalculation.
    /// </summary>
    private void OnRowSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int grdwiersz = -1;
        String nikod = String.Empty;            
        // Here caly holds the column that the other handlers read into nikod, and nikod holds the
        // item-name column.
        String itemKind = String.Empty, caly = String.Empty;;

        try
        {
            grdwiersz = gridView.GetSelectedRows()[0];
            caly = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374550112)).ToString();
            itemKind = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374521051)).ToString();
            nikod = gridView.GetRowCellValue(grdwiersz, StringLookup.Get(-374550140)).ToString();            
        }
        catch (Exception){}

        // grdwiersz stays −1 only when nothing is selected, because GetSelectedRows()[0] throws
        // and the catch runs. Only then is the column editable.
        if (grdwiersz < 0)
        {
            allowEditColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            allowEditColumn.OptionsColumn.AllowEdit = false;
        }

        // The pending flag is cleared after one recalculation, so later selection changes do not
        // repeat it until it is set again.
        if (isRecalcPending)
        {
            RecalculateTotals();
            isRecalcPending = false;
        }

        // With no item code, the method returns before loading the picture and category items. The
        // photo and label keep the previous row's content.
        if (caly.Equals(String.Empty))
        {
            editRowButton.Enabled = false;
            return;
        }

        // The edit button is enabled only for rows whose kind equals this single looked-up value.
        if (itemKind.Equals(StringLookup.Get(-374582255)))
        {
            editRowButton.Enabled = true;
        }
        else
        {
            editRowButton.Enabled = false;
        }

        allowEditColumn.OptionsColumn.AllowEdit = false;

        // The picture, the caption and the category items are all loaded for the selected item
        // code.
        catalog.LoadImageAndCaption(caly, photoEdit, customerLabel);            
        comboLoader.LoadItems(categoryItem, caly);
    }

}

/*
 * Loads one document by its number into the header editors and three row tables (grid lines in
 * sourceRows, per-line rows in existingRows and amount rows in adjustmentRows), reprices and
 * totals the grid lines, and writes the document back through one RecordWriter batch. LoadRecord
 * drives the load by calling LoadDetailRows, LoadGridRows and LoadTotals in that order, and
 * LoadTotals must finish before the depositAmount test that locks the account, type and period
 * editors. Grid edits go through HandleCellValueChanged, which recomputes the line amount, marks
 * the row's state column and sets isBusy; HandleSelectionChanged later clears isBusy after one
 * more total recalculation. SaveRecord branches on editMode: mode pnp only hands the reference to
 * referenceUpdater, while modes pmz and pmy queue ledger, status and document statements into one
 * batch and run it once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using System.Data;
using Npgsql;

public sealed partial class EntryForm : DevExpress.XtraEditors.XtraForm
{
    private void LoadRecord(string documentNo)
    {
        // Every loader in this class makes the same three calls on the database object and ends
        // with one that fills table by reference and returns an int; a positive return makes the
        // method leave without touching the form.
        this.database.uf(StringLookup.alk(-374803820));
        this.database.uf(StringLookup.alk(-374598005), documentNo);

        DataTable table = null;

        var result = this.database.uf(StringLookup.alk(-374597992), ref table);

        // Only a positive result aborts; zero or a negative value goes on to read the table.
        if (result > 0) return;

        // When no row comes back, the editors and fields keep whatever they held before, and the
        // mode is not changed.
        if (table != null && table.Rows.Count > 0)
        {
            // Only the first row is read; any further rows are ignored.
            this.referenceEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374597610)]);
            this.categoryEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374601691)]);
            this.dateEdit.EditValue = ValueConverter.tca(table.Rows[0][StringLookup.alk(-374600762)]);
            this.accountLookup.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374470548)]);
            this.statusCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374802751)]);
            this.typeCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374586843)]);
            this.periodEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374599582)]);
            this.detailsEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374600856)]);
            this.unitEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374601676)]);
            this.chargeEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802920)]);
            this.costCentreEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374436580)]);
            this.taxEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802824)]);
            this.taxEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802824)]);
            this.branchEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802840)]);
            // These values go into fields, not editors, so they are not visible on the form but
            // stay available to the rest of the class.
            this.isLocked = ValueConverter.wmm(table.Rows[0][StringLookup.alk(-374803178)]);
            this.ownerName = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374802873)]);
            this.ownerCode = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374802860)]);
            this.branchCode = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374803036)]);
            this.costCentre = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374803024)]);
            this.projectCode = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374803072)]);
            this.ownerEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802949)]);
            this.amountEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374802996)]);
            this.remarksEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk(-374429475)]);

            this.noteEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk(-374808085)]);

            // The status text is taken right after loading and kept as previousStatus;
            // PostDetailLines later passes it to QueueStatusFlag, so it reflects the stored status
            // and not any later change in the combo.
            this.previousStatus = this.statusCombo.Text;
            this.accountName = this.accountLookup.EditValue.ToString();

            // The order matters: existingRows is built first, then the grid lines, and LoadTotals
            // sets depositAmount, which the test below reads.
            this.LoadDetailRows(documentNo);
            this.LoadGridRows(documentNo);
            this.LoadTotals(documentNo);

            // The form moves to mode pmz, one of the two modes in which SaveRecord checks
            // permission and builds a write batch.
            this.editMode = ValueConverter.EditMode.pmz;
            this.ApplyModeButtons();
            // The selection handler is called with nulls because it never reads its arguments;
            // this syncs the detail button, the editable column and the item image with whatever
            // row the freshly bound grid has selected.
            this.HandleSelectionChanged(null, null);

            // Once LoadTotals has summed a positive depositAmount, the lookup button is disabled
            // and the account, period and type editors become read-only; type and period are the
            // inputs FetchConvertedAmount uses when RecalculateRows reprices lines.
            if (this.depositAmount > 0)
            {
                this.lookupButton.Enabled = false;
                this.accountLookup.Properties.ReadOnly = true;
                this.periodEdit.Properties.ReadOnly = true;
                this.typeCombo.Properties.ReadOnly = true;
            }

            // This runs last so the period editor's Enabled state matches the type just loaded;
            // Enabled here is separate from the ReadOnly flag set above.
            this.UpdatePriceEnabled();

        }
    }

    /// <summary>
    /// Rebuilds sourceRows from the stored lines and binds it to the grid, while raising
    /// maxLineNumber to the highest line number found, so line ids that HandleCellValueChanged
    /// composes later continue after it.
    /// </summary>
    private void LoadGridRows(string documentNo)
    {
        DataTable table;
        int index;
        DataRow row;
        int lineNumber = 0;
        this.database.uf(StringLookup.alk(-374803933));
        this.database.uf(StringLookup.alk(-374598005), documentNo);
        table = null;
        var result = this.database.uf(StringLookup.alk(-374597992), ref table);
        if (result > 0) return;
        // CreateLineTable runs only after a successful query, so a failed query returns before
        // sourceRows or the grid binding change.
        this.CreateLineTable();
        if (table != null)
        {
            for (index = 0; index < table.Rows.Count; index++)
            {
                row = this.sourceRows.NewRow();
                // The line number is derived from the same id column that is copied on the next
                // line, and feeds the maxLineNumber comparison at the end of the loop.
                lineNumber = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374597164)])));
                row[StringLookup.alk(-374597164)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374597164)]);
                // Every loaded row gets the same fixed state value; later edits and
                // RecalculateRows replace it with the -374597910 value unless it equals the
                // -374597890 value.
                row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                row[StringLookup.alk(-374521051)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374521051)]);
                row[StringLookup.alk(-374572288)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374572288)]);
                row[StringLookup.alk(-374597320)] = ValueConverter.wmj(table.Rows[index][StringLookup.alk(-374597320)]);
                row[StringLookup.alk(-374550112)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374550112)]);
                row[StringLookup.alk(-374602098)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374602098)]);
                row[StringLookup.alk(-374601142)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374601142)]);
                row[StringLookup.alk(-374446797)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374446797)]);
                row[StringLookup.alk(-374550140)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374550140)]);
                row[StringLookup.alk(-374550213)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374550213)]);
                row[StringLookup.alk(-374521268)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374521268)]);
                row[StringLookup.alk(-374600381)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374600381)]);
                row[StringLookup.alk(-374600381)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374600381)]);
                row[StringLookup.alk(-374436580)] = ValueConverter.wmi(table.Rows[index][StringLookup.alk(-374436580)]);
                row[StringLookup.alk(-374802553)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374802553)]);
                row[StringLookup.alk(-374807838)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374807838)]);
                row[StringLookup.alk(-374802452)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374802452)]);
                row[StringLookup.alk(-374550727)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374550727)]);

                this.sourceRows.Rows.Add(row);

                // This method only raises maxLineNumber and never lowers it; for example, ids
                // yielding 3, 7 and 5 leave it at 7 if it started below that.
                if (lineNumber > this.maxLineNumber)
                {
                    this.maxLineNumber = lineNumber;
                }
            }
        }

        // The grid is bound after the loop, and bound even when the query returned no table, so
        // totals are then computed on the rows now shown.
        this.grid.DataSource = this.sourceRows;

        this.RecalculateTotals();

        table = null;
    }

    /// <summary>
    /// Fills existingRows with rows keyed by the same id column the grid lines use;
    /// HandleDeleteClick and CreditDialog later work on this table with a grid line's id.
    /// </summary>
    private void LoadDetailRows(string documentNo)
    {
        this.database.uf(StringLookup.alk(-374808463));
        this.database.uf(StringLookup.alk(-374598005), documentNo);
        DataTable table = null;
        var result = this.database.uf(StringLookup.alk(-374597992), ref table);

        if (result > 0) return;

        this.CreateDiscountTable();

        if (table != null)
        {
            for (int index = 0; index < table.Rows.Count; index++)
            {
                DataRow row = this.existingRows.NewRow();

                // The id comes from a differently named source column but is stored under the
                // grid's line-id column name, which ties these rows to grid lines.
                row[StringLookup.alk(-374597164)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374808256)]);
                row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
                row[StringLookup.alk(-374550112)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374550112)]);
                row[StringLookup.alk(-374851023)] = ValueConverter.wmh(table.Rows[index][StringLookup.alk(-374851023)]);

                this.existingRows.Rows.Add(row);

            }
        }
        table = null;
    }

    /// <summary>
    /// Rebuilds adjustmentRows and sums the amount column into depositAmount, which LoadRecord uses
    /// to lock editors; this query uses the same parameter key and columns as PostLedgerLines.
    /// </summary>
    private void LoadTotals(string documentNo)
    {
        this.database.uf(StringLookup.alk(-374825005));
        this.database.uf(StringLookup.alk(-374808428), documentNo);
        DataRow newRow;
        DataTable table = null;
        int result = this.database.uf(StringLookup.alk(-374597992), ref table);

        // A failed query returns before the reset below, so depositAmount keeps its previous
        // value.
        if (result > 0) return;
        this.CreateInstallmentTable();

        this.depositAmount = 0;

        // Each source row is copied with its amount stored under a different column name, and the
        // same amount is added to the total; for example, amounts 100 and 250 give a depositAmount
        // of 350.
        foreach (DataRow source in table.Rows)
        {
            newRow = this.adjustmentRows.NewRow();
            newRow[StringLookup.alk(-374807871)] = ValueConverter.wmh(source[StringLookup.alk(-374807871)]);
            newRow[StringLookup.alk(-374808031)] = ValueConverter.wmi(source[StringLookup.alk(-374808347)]);

            this.depositAmount += ValueConverter.wmi(source[StringLookup.alk(-374808347)]);
            this.adjustmentRows.Rows.Add(newRow);
        }

    }

    /// <summary>
    /// Tính lại tiền 
    /// </summary>
    private void RecalculateRows()
    {
        double price;
        // The grid's bound table is repriced in place, so the grid and sourceRows see the new
        // values directly.
        DataTable table = (DataTable)this.grid.DataSource;
        string itemCode = string.Empty;
        string unit = string.Empty;
        price = 0;
        // The period editor's Enabled state is refreshed before the null check, so it is updated
        // even when the grid has no data source.
        this.UpdatePriceEnabled();
        if (table == null) return;
        foreach (DataRow row in table.Rows)
        {
            // BeginEdit and EndEdit group the price, amount and state changes of one row into a
            // single edit.
            row.BeginEdit();
            itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
            unit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
            price = this.ledger.FetchConvertedAmount(itemCode, unit, this.typeCombo.Text, Convert.ToDouble(this.periodEdit.EditValue));
            // Math.Round uses AppSettings.UserName as its number of decimal digits.
            price = Math.Round(price, AppSettings.UserName);
            row[StringLookup.alk(-374550213)] = price;
            // Line amount is price less a percentage discount, times quantity; for example price
            // 200, discount 10 and quantity 3 give (200 - 10 / 100 * 200) * 3 = 540.
            row[StringLookup.alk(-374600381)] = (price - ValueConverter.wmi(row[StringLookup.alk(-374521268)]) / 100 * price) * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            // Rows already carrying the -374597890 state keep it; all others are marked with the
            // -374597910 state, the same rule HandleCellValueChanged applies.
            if (!ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
                row[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
            row.EndEdit();
        }

        // Totals are recomputed once after every row is repriced, and then the percent amount is
        // recomputed from those totals.
        this.RecalculateTotals();
        this.RecalculatePercentAmount(null, null);
    }

    private void UpdatePriceEnabled()
    {
        // The period editor is disabled only when the type text equals AppSettings.UserId, and
        // re-enabled for every other type.
        if (this.typeCombo.Text.Equals(AppSettings.UserId))
        {
            this.periodEdit.Enabled = false;
        }
        else
        {
            this.periodEdit.Enabled = true;
        }
    }

    /// <summary>
    /// Writes the document according to editMode; in modes pmz and pmy the caller first needs
    /// permission at level js, and confirm decides whether the user is asked before anything is
    /// written.
    /// </summary>
    private void SaveRecord(bool confirm)
    {
        RecordWriter batch;
        string message, reference, displayReference;
        int result;
        if (this.editMode == ValueConverter.EditMode.pmz || this.editMode == ValueConverter.EditMode.pmy)
        {
            bool allowed = this.permissions.jzt(StringLookup.alk(-374808049), PermissionChecker.AccessLevel.js, true);

            if (!allowed) return;
        }

        message = string.Empty;
        result = 0;

        reference = this.referenceEdit.Text.Trim();
        displayReference = this.referenceEdit.Text.Trim();

        ValueConverter.wlt(0);

        if (confirm)
        {
            // The prompt text depends on the mode; in any other mode the message stays empty but
            // the Yes/No prompt is still shown.
            if (this.editMode == ValueConverter.EditMode.pnp)
                message = string.Format(StringLookup.alk(-374804756), displayReference);
            else if (this.editMode == ValueConverter.EditMode.pmz || this.editMode == ValueConverter.EditMode.pmy)
                message = string.Format(StringLookup.alk(-374517687), displayReference);
            if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
        }

        // In mode pnp no batch is built: the reference is only handed to referenceUpdater, and the
        // form moves to mode pnq.
        if (this.editMode == ValueConverter.EditMode.pnp)
        {
            ValueConverter.wlt(50);
            this.referenceUpdater.wpn(displayReference);
            this.editMode = ValueConverter.EditMode.pnq;
            this.ApplyModeButtons();
            ValueConverter.wlt(100);
            return;
        }

        if (this.editMode == ValueConverter.EditMode.pmz || this.editMode == ValueConverter.EditMode.pmy)
        {
            string errorText = string.Empty;

            // One batch is passed by reference through every helper, so ledger lines, the simple
            // command, status flags and the two document statements all run together in the single
            // call that returns result.
            batch = new RecordWriter();

            // Neither helper reports back; a helper whose query fails returns without adding its
            // part, and the batch goes on with the rest.
            PostLedgerLines(reference, ref batch);
            ValueConverter.wlt(30);
            this.ledger.QueueSimpleCommand(reference, this.moduleCode, StringLookup.alk(-374582255), ref batch);

            PostDetailLines(reference, ref batch);
            ValueConverter.wlt(60);
            // Two statements follow, each built from an id (operationCode, then recordId) and the
            // reference, and each closed with dlz before the next one starts.
            batch.dly(RecordWriter.BatchKind.oms, this.operationCode);
            batch.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), reference, String.Empty);
            batch.dlz();
            ValueConverter.wlt(80);
            batch.dly(RecordWriter.BatchKind.oms, this.recordId);
            batch.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), reference, String.Empty);
            batch.dlz();

            result = batch.dly(out errorText);

            batch = null;

            // Only a zero result counts as success: the open form is closed, the reference is
            // passed on, and the mode becomes pnq; any other result shows the error text and
            // leaves the mode unchanged.
            if (result == 0)
            {
                // thực thi thành công
                CloseOpenForm();

                this.referenceUpdater.wpn(displayReference);

                this.editMode = ValueConverter.EditMode.pnq;

                this.ApplyModeButtons();
                ValueConverter.wlt(100);
                return;
            }

            message = string.Format(StringLookup.alk(-374804796), displayReference);

            ErrorReporter.ShowTextDialog(message, errorText);

        }
    }

    /// <summary>
    /// For every amount row of the document, queues an entry against accountCode with the amount
    /// negated (250 becomes -250), then adds one statement keyed by the document number to the same
    /// batch.
    /// </summary>
    private void PostLedgerLines(string documentNo, ref RecordWriter batch)
    {
        string accountKey = string.Empty;
        double amount = 0;

        this.database.uf(StringLookup.alk(-374808240));
        this.database.uf(StringLookup.alk(-374808428), documentNo);
        DataTable table = null;
        var result = this.database.uf(StringLookup.alk(-374597992), ref table);
        if (result > 0) return;
        foreach (DataRow row in table.Rows)
        {
            accountKey = ValueConverter.wmh(row[StringLookup.alk(-374807871)]);
            amount = ValueConverter.wmi(row[StringLookup.alk(-374808347)]);
            // The row's key column and the negated amount are passed to diy together with
            // accountCode and a zero, adding to the shared batch.
            this.accountLedger.diy(accountKey, this.accountCode, amount * -1, 0, ref batch);
        }
        batch.dly(RecordWriter.BatchKind.oms, StringLookup.alk(-374808328));
        batch.dly(StringLookup.alk(-374808380), StringLookup.alk(-374582135), documentNo, String.Empty);
        batch.dlz();
    }

    /// <summary>
    /// Queues one status flag per stored line, pairing the previousStatus captured when the record
    /// was loaded with each line's own values.
    /// </summary>
    private void PostDetailLines(string documentNo, ref RecordWriter batch)
    {
        this.database.uf(StringLookup.alk(-374804935));
        this.database.uf(StringLookup.alk(-374598005), documentNo);
        DataTable table = null;
        // The execute command is passed here, as in the other queries.
        var result = this.database.uf(StringLookup.alk(-374597992), ref table);
        if (result > 0) return;

        // A missing table adds nothing to the batch and is not treated as an error.
        if (table == null) return;

        foreach (DataRow row in table.Rows)
        {
            this.ledger.QueueStatusFlag(ValueConverter.wmh(row[StringLookup.alk(-374550543)]), this.previousStatus, ValueConverter.wmh(row[StringLookup.alk(-374550746)]),
                ValueConverter.wmi(row[StringLookup.alk(-374597274)]), ValueConverter.wmh(row[StringLookup.alk(-374572288)]), ref batch);
        }
        table = null;
    }

    /// <summary>
    /// This button calls Save between tcb and tcc, not SaveRecord.
    /// </summary>
    private void HandleRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        this.Save();
        ValueConverter.tcc();
    }

    private void HandleNewClick(object sender, EventArgs e)
    {
        // Creating a new document needs permission at level jt; it is refused outright in modes
        // pmy and pnp, and the current reference is shown in the refusal message.
        bool allowed = this.permissions.jzt(StringLookup.alk(-374808049), PermissionChecker.AccessLevel.jt, true);
        if (!allowed) return;
        if (this.editMode == ValueConverter.EditMode.pmy || this.editMode == ValueConverter.EditMode.pnp)
        {
            string message = string.Format(StringLookup.alk(-374598408), this.referenceEdit.EditValue);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // The form is cleared before the mode changes to pnp, and FillInvoiceNumber runs last,
        // once the new mode and buttons are in place.
        this.ClearForm();

        this.editMode = ValueConverter.EditMode.pnp;
        currentView = ValueConverter.DocumentState.pku;
        this.ApplyModeButtons();
        this.FillInvoiceNumber();
    }

    private void HandleSaveClick(object sender, EventArgs e)
    {
        ValueConverter.tcb();
        // Passing true means the user is always asked to confirm before SaveRecord writes.
        this.SaveRecord(true);
        ValueConverter.tcc();
    }

    private void HandleCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void HandlePlaceholderClick(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Removes the first selected grid line after confirmation, then removes the rows tied to its
    /// id from existingRows and recomputes totals.
    /// </summary>
    private void HandleDeleteClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineId = string.Empty;
        string message = string.Empty;

        try
        {
            // With no selection, or a null cell, the exception is swallowed and itemCode stays
            // empty, which ends the method below.
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            // The line id is read before the row is deleted, because the row handle no longer
            // refers to this line after DeleteRow.
            lineId = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164)).ToString();
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty)) return;

        message = string.Format(StringLookup.alk(-374598552), itemCode);

        if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.gridView.DeleteRow(rowHandle);

            ValueConverter.tcb(this.existingRows, lineId);
            // After deletion, the grid's bound table is passed to wmd and then totals are
            // recomputed.
            ValueConverter.wmd((DataTable) this.grid.DataSource);
            this.RecalculateTotals();

        }
    }

    /// <summary>
    /// Opens CreditDialog for the first selected line with an amount scaled from its item, unit and
    /// quantity, and returns the form to edit mode when the dialog's wli reports true.
    /// </summary>
    private void HandleDetailClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string message;
        CreditDialog dialog;

        string itemType = string.Empty;
        message = string.Empty;
        string lineId = string.Empty;
        string unit = string.Empty;
        double quantity = 0d;
        double amount = 0d;

        try
        {
            // The reads stop at the first failure, so later values keep their defaults; for
            // example, a quantity cell that does not hold a boxed double leaves quantity at 0
            // while the item code, line id, unit and type are already set.
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            lineId = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164)).ToString();
            unit = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140)).ToString();
            itemType = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051)).ToString();
            quantity = (double) this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374601142));
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            message = String.Format(StringLookup.alk(-374805342), new object[0]);

            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        // Lines whose type equals the -374582079 value are refused with a message before any
        // amount is fetched.
        if (itemType.Equals(StringLookup.alk(-374582079)))
        {
            message = String.Format(StringLookup.alk(-374805353), new object[0]);

            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        amount = this.ledger.FetchScaledValue(itemCode, unit, quantity);

        // The dialog receives existingRows itself, along with the line id, so it works on the same
        // rows HandleDeleteClick removes from.
        dialog = new CreditDialog(itemCode, lineId, null, this.originalReference, amount, this.moduleCode, this.existingRows);

        dialog.ssz(this.statusCombo.Text);

        // ShowDialog is modal, so wli is checked only after the user closes the dialog, and
        // Dispose follows in every case that reaches it.
        dialog.ShowDialog();

        if (dialog.wli())
            this.ReturnToEditMode();

        dialog.Dispose();
    }

    /// <summary>
    /// Syncs the editable column, the detail button, the item image and caption, and the account
    /// lookup list with the first selected grid row; it is also called directly with null arguments
    /// from LoadRecord.
    /// </summary>
    private void HandleSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {

        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;

        try
        {
            // With no selected row the exception is swallowed and rowHandle stays -1, which keeps
            // the column editable below.
            rowHandle = this.gridView.GetSelectedRows()[0];

            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112)).ToString();
            itemType = this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140)).ToString();
        }
        catch
        {
        }

        if (rowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }

        // HandleCellValueChanged sets isBusy after each edit; the next selection change recomputes
        // totals once more and clears the flag.
        if (this.isBusy)
        {
            this.RecalculateTotals();
            this.isBusy = false;
        }

        // With no item code the detail button is disabled and the image and lookup refresh are
        // skipped.
        if (itemCode.Equals(string.Empty))
        {
            this.detailButton.Enabled = false;
            return;
        }

        // The detail button is enabled only for lines whose type equals the -374582255 value, the
        // same lookup key SaveRecord passes to QueueSimpleCommand.
        if (itemType.Equals(StringLookup.alk(-374582255)))
        {
            this.detailButton.Enabled = true;
        }
        else
        {
            this.detailButton.Enabled = false;
        }

        this.editableColumn.OptionsColumn.AllowEdit = false;
        this.ledger.LoadImageAndCaption(itemCode, this.photoEdit, this.headerLabel);

        this.lookupLoader.msv(this.accountItems, itemCode);
    }

    /// <summary>
    /// Reacts to an edit in one grid cell by filling or recomputing the rest of that row, marking
    /// the row's state column, recomputing totals and setting isBusy for HandleSelectionChanged.
    /// </summary>
    private void HandleCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        double price;
        double quantity;
        string[] parts;
        double discount;
        double lineAmount;

        String rowState;
        String unit;
        String itemCode;
        rowState = "";
        int lineCount;

        var newValue = e.Value;
        quantity = 0;
        price = 0;
        discount = 0;
        lineAmount = 0;
        string itemName = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        string itemType = string.Empty;
        string itemGroup = string.Empty;
        string itemCategory = string.Empty;
        rowState = string.Empty;
        lineCount = 0;
        int lineNo = -1;

        try
        {
            // For a fresh row the state cell may be empty or unreadable; rowState then stays
            // empty, which the item branch treats as a new row to mark.
            rowState = this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
        }
        catch (Exception) // khi getrowvellvalue = null
        {
        }

        if (e.Column.FieldName.Equals(StringLookup.alk(-374550112)))
        {
            itemCode = e.Value.ToString();

            // Item name, unit, type, group and category come from entryDefaults; the price it
            // gives is replaced further down by FetchConvertedAmount.
            itemCode = this.entryDefaults.waz();
            itemName = this.entryDefaults.jzk();
            unit = this.entryDefaults.jzl();
            itemType =  this.entryDefaults.jzo();
            price = this.entryDefaults.wba();
            itemGroup = this.entryDefaults.jzp();
            itemCategory = this.entryDefaults.jzn();
            lineCount = ValueConverter.tca(this.sourceRows);
            quantity = 1;
            // A fresh row's cells can fail to convert; a failure at the quantity read also skips
            // the line-number read, so quantity stays 1, lineNo stays -1, and the row is treated
            // as new.
            try
            {
                quantity = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
                lineNo = Convert.ToInt32(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
            }
            catch (Exception)
            {
            }

            price = this.ledger.FetchConvertedAmount(itemCode, unit, this.typeCombo.Text, Convert.ToDouble(this.periodEdit.EditValue));
            String lineId = String.Empty;
            // A line number of zero or less means the row has no id yet: maxLineNumber and
            // lineCount are bumped, and an id is composed from the reference, category, current
            // ticks and the new maximum; for example, maximum 7 becomes 8 and ends the id.
            if (lineNo <= 0)
            {
                this.maxLineNumber++;
                lineCount += 1;
                parts = new string[] {
                    this.referenceEdit.Text,
                    StringLookup.alk(-374586280),
                    this.categoryEdit.Text,
                    StringLookup.alk(-374586280),
                    DateTime.Now.Ticks.ToString(),
                    StringLookup.alk(-374586280),
                    this.maxLineNumber.ToString()
                };
                lineId = (string.Concat(parts));
                // Only a row with an empty state is marked with the -374597890 value, which later
                // edits and RecalculateRows leave unchanged.
                if (rowState.Equals(string.Empty))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));
                }
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), lineId);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), lineCount);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemGroup);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), itemCategory);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), String.Empty);
                this.editableColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemGroup);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), itemCategory);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), String.Empty);
            }

            this.lookupLoader.msv(this.accountItems, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374802452)))
        {
            try
            {
                // Editing this column marks the row with the -374597910 state unless it already
                // carries the -374597890 state.
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
        {
            try
            {
                price = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
                quantity = Math.Abs(Convert.ToDouble(newValue));
                discount = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
                // The amount uses the absolute quantity, so quantity -2, price 50 and discount 20
                // give 2 * (50 - 20 / 100 * 50) = 80; the quantity cell itself keeps the value as
                // typed.
                lineAmount = quantity * (price - discount / 100 * price);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineAmount);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception) // khi getrowvellvalue = null
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213)))
        {
            try
            {
                // Here only the new price and the quantity are made absolute; the discount is used
                // as stored.
                price = Math.Abs(Convert.ToDouble(newValue));
                quantity = Math.Abs(Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
                discount = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
                lineAmount = quantity * (price - discount / 100 * price);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineAmount);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception) // khi getrowvellvalue = null
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringLookup.alk(-374521268)))
        {
            try
            {
                price = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
                quantity = Math.Abs(Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
                // Here the new discount is made absolute but the stored price is not, unlike the
                // price branch.
                discount = Math.Abs(Convert.ToDouble(newValue));
                lineAmount = quantity * (price - discount / 100 * price);
                this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineAmount);
                if (!rowState.Equals(StringLookup.alk(-374597890)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
                }
            }
            catch (Exception) // khi getrowvellvalue = null
            {
            }
        }
        // Totals are recomputed after every edit, whichever column changed, and isBusy asks the
        // next selection change to recompute them once more.
        this.RecalculateTotals();
        this.isBusy = true;
    }

    private void HandleInvalidRow(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction tells the grid not to show its own error message for a row that fails
        // validation.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

}

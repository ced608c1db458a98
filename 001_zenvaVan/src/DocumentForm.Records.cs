/*
 * Loads one document from stored data into the form's header editors and two row tables, reprices
 * its lines, and saves or discards edits. LoadRecord fills the header from the first result row,
 * then calls LoadScheduleRows and LoadDetailRows and switches to Edit mode. LoadSummaryFields
 * fills a subset of the header and then calls LoadPendingRows. In both paths, each loader calls
 * BuildSummaryTable or BuildItemTable before adding to existingRows or draftRows, and draftRows is
 * bound to detailGrid. SaveRecord checks permission and status, asks for confirmation, and in Add
 * or Edit mode queues postings, commands and two delete batches on one RecordWriter before running
 * it. The grid handlers read the first selected row of itemsGrid to allow or block deleting,
 * detail editing and column editing.
 */
using DevExpress.XtraEditors;
 using DevExpress.XtraGrid.Columns;
 using System;
 using System.Data;
 using System.Windows.Forms;
 public sealed partial class DocumentForm : DevExpress.XtraEditors.XtraForm
 {
    /// <summary>
    /// Each query uses the same call pattern: an opening call, a call passing documentNo, then a
    /// call that fills table and returns an int. A positive result, a null table or an empty table
    /// returns here and leaves every editor unchanged. Only row 0 is read, so any further rows are
    /// ignored.
    /// </summary>
    private void LoadRecord(string documentNo)
    {
        this.procedureRunner.uf(StringLookup.alk( -374803820));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        DataTable table = null;
        // A result of zero or below continues. The null and row-count check below covers a missing
        // table.
        int result = this.procedureRunner.uf(StringLookup.alk( -374597992), ref table);
        if (result > 0)
        {
            return;
        }
        if (table != null && table.Rows.Count > 0)
        {
            this.searchBox.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374597610)]);
            this.stageEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374601691)]);
            this.sourceCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802751)]);
            this.documentDate.EditValue = ValueConverter.tca(table.Rows[0][StringLookup.alk( -374600762)]);
            this.accountLookup.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374470548)]);
            this.ownerEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802898)]);
            this.categoryCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374586843)]);
            this.unitPriceEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374599582)]);
            this.remarksEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374600856)]);
            this.quantityEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374601676)]);
            this.taxEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374436580)]);
            this.codeEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374802824)]);
            this.codeEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374802824)]);
            this.contactEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374802840)]);
            // These five values go into form fields, not editors, so they are not shown anywhere
            // by this method.
            this.isLocked = ValueConverter.wmm(table.Rows[0][StringLookup.alk( -374803178)]);
            this.branchCode = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802860)]);
            this.userName = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374803036)]);
            this.machineName = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374803072)]);
            this.versionTag = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802961)]);
            this.batchEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802980)]);
            this.absoluteEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374429475)]);
            // If either date fails to convert, both the effective date and the day count are
            // cleared and no error is shown.
            try
            {
                // Both dates keep only their date part, so the day count ignores time of day. For
                // example, 23:00 on one day to 01:00 the next day counts as 1. An effective date
                // earlier than the document date gives a negative count. A conversion failure in
                // either call lands in the catch below.
                this.effectiveDateEdit.EditValue = ValueConverter.wmg(table.Rows[0][StringLookup.alk( -374803193)]).Date;
                this.countSpinEdit.Value = (ValueConverter.wmg(table.Rows[0][StringLookup.alk( -374803193)]).Date - ValueConverter.wmg(table.Rows[0][StringLookup.alk( -374600762)]).Date).Days;
            }
            catch (Exception)
            {
                this.effectiveDateEdit.EditValue = null;
                this.countSpinEdit.Value = 0;
            }
            // This keeps the source text as it was loaded. ApplyPostings passes this value to
            // QueueStatusFlag at save time, even if the user has since changed the combo.
            this.previousSource = this.sourceCombo.Text;
            // Schedule rows load before detail rows. LoadDetailRows ends by binding draftRows to
            // detailGrid and recalculating totals, so the totals reflect the loaded lines.
            this.LoadScheduleRows(documentNo);
            this.LoadDetailRows(documentNo);
            // The read-only locks below are set after ApplyModeState, so they are applied last.
            this.currentState = ValueConverter.EditMode.Edit;
            this.ApplyModeState();
            double firstTotal = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374862052)]);
            double secondTotal = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374861974)]);
            // The account, category and unit price are locked, and adding items is blocked, when
            // the two stored totals sum above zero. For example, 0 and 0 leave them editable, and
            // 0 and 5 lock them. Values of -5 and 5 sum to 0, so they do not lock.
            if (firstTotal + secondTotal > 0)
            {
                this.accountLookup.Properties.ReadOnly = true;
                this.addItemButton.Enabled = false;
                this.categoryCombo.Properties.ReadOnly = true;
                this.unitPriceEdit.Properties.ReadOnly = true;
            }
            // Calls the selection handler directly, with null arguments that it never reads, so
            // the detail button and column editing match the selection in the newly loaded grid.
            this.OnSelectionChanged(null, null);
            // Runs after categoryCombo has been filled, so unitPriceEdit's enabled state matches
            // the loaded category.
            this.UpdateRateState();
        }
    }

    /// <summary>
    /// Rebuilds draftRows from the stored lines of documentNo, binds it to detailGrid and
    /// recalculates totals. A positive query result returns before BuildItemTable, so the previous
    /// table stays bound. itemCount is only ever raised here, never reset. After the loop it holds
    /// the highest line number found, or its earlier value if that was higher.
    /// </summary>
    private void LoadDetailRows(string documentNo)
    {
        this.procedureRunner.uf(StringLookup.alk( -374803933));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        DataTable table = null;
        int result = this.procedureRunner.uf(StringLookup.alk( -374597992), ref table);
        if (result > 0)
        {
            return;
        }
        this.BuildItemTable();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = this.draftRows.NewRow();
                // The key text is passed through wlw and then Convert.ToInt32. A key that does not
                // convert throws, and this method has no catch.
                int lineNumber = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374597164)])));
                row[StringLookup.alk( -374597164)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374597164)]);
                // Loaded rows get the same fixed status value that LoadScheduleRows uses.
                // LoadPendingRows uses a different value, which RecalculateAll treats as a new
                // row.
                row[StringLookup.alk( -374597339)] = StringLookup.alk( -374598350);
                row[StringLookup.alk( -374521051)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374521051)]);
                row[StringLookup.alk( -374572288)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374572288)]);
                row[StringLookup.alk( -374597320)] = ValueConverter.wmj(table.Rows[i][StringLookup.alk( -374597320)]);
                row[StringLookup.alk( -374550112)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550112)]);
                row[StringLookup.alk( -374602098)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374602098)]);
                row[StringLookup.alk( -374601142)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374601142)]);
                row[StringLookup.alk( -374446797)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374446797)]);
                row[StringLookup.alk( -374550140)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550140)]);
                row[StringLookup.alk( -374550213)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374550213)]);
                row[StringLookup.alk( -374521268)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374521268)]);
                row[StringLookup.alk( -374600381)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374600381)]);
                row[StringLookup.alk( -374600381)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374600381)]);
                row[StringLookup.alk( -374436580)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374436580)]);
                row[StringLookup.alk( -374802553)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374802553)]);
                row[StringLookup.alk( -374802452)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374802452)]);
                row[StringLookup.alk( -374550727)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550727)]);
                row[StringLookup.alk( -374802535)] = StringLookup.alk( -374582079);
                this.draftRows.Rows.Add(row);
                // Rows with line numbers 3, 7 and 5 leave itemCount at 7 if it started lower.
                if (lineNumber > this.itemCount)
                {
                    this.itemCount = lineNumber;
                }
            }
        }
        this.detailGrid.DataSource = this.draftRows;
        this.RecalculateTotals();
        table = null;
    }

    /// <summary>
    /// Fills existingRows from two queries. The first is filtered by documentNo and currentUser;
    /// the second by documentNo alone, using a different call key for its table. BuildSummaryTable
    /// runs only after the first query succeeds. If the second query returns a positive result, the
    /// method stops with only the first query's rows in the table.
    /// </summary>
    private void LoadScheduleRows(string documentNo)
    {
        this.procedureRunner.uf(StringLookup.alk( -374804024));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        this.procedureRunner.uf(StringLookup.alk( -374804126), this.currentUser);
        DataTable table = null;
        int result = this.procedureRunner.uf(StringLookup.alk( -374597992), ref table);
        if (result > 0)
        {
            return;
        }
        this.BuildSummaryTable();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = this.existingRows.NewRow();
                // The key column here is taken from a source column different from the one
                // LoadDetailRows uses for keys.
                row[StringLookup.alk( -374597164)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374850337)]);
                row[StringLookup.alk( -374597339)] = StringLookup.alk( -374598350);
                row[StringLookup.alk( -374550112)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550112)]);
                row[StringLookup.alk( -374851023)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374851023)]);
                this.existingRows.Rows.Add(row);
            }
        }
        table = null;
        this.procedureRunner.uf(StringLookup.alk( -374804108));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        table = null;
        result = this.procedureRunner.uf(StringLookup.alk( -374537635), ref table);
        if (result > 0)
        {
            return;
        }
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = this.existingRows.NewRow();
                row[StringLookup.alk( -374597164)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374850337)]);
                row[StringLookup.alk( -374597339)] = StringLookup.alk( -374598350);
                row[StringLookup.alk( -374550112)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550112)]);
                // Rows from the second query get a fixed text appended to this column, which is
                // the only difference from the first loop's rows.
                row[StringLookup.alk( -374851023)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374851023)]) + StringLookup.alk( -374803840);
                this.existingRows.Rows.Add(row);
            }
        }
        table = null;
    }
    /// <summary>
    /// Refills only account, category, price, source, remarks, quantity, code and the absolute
    /// value from the first result row, then builds new draft rows. Unlike LoadRecord, it changes
    /// neither mode nor locks. It leaves searchBox and stageEdit as they are, and LoadPendingRows
    /// builds line keys from their text, so those two must already be set.
    /// </summary>
    private void LoadSummaryFields(string documentNo)
    {
        this.procedureRunner.uf(StringLookup.alk( -374804265));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        DataTable table = null;
        int result = this.procedureRunner.uf(StringLookup.alk( -374597992), ref table);
        if (result > 0)
        {
            return;
        }
        if (table != null && table.Rows.Count > 0)
        {
            this.accountLookup.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374470548)]);
            this.categoryCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374586843)]);
            this.unitPriceEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374599582)]);
            this.sourceCombo.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374802751)]);
            this.remarksEdit.EditValue = ValueConverter.wmh(table.Rows[0][StringLookup.alk( -374600856)]);
            this.quantityEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374601676)]);
            this.codeEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374802824)]);
            this.absoluteEdit.EditValue = ValueConverter.wmi(table.Rows[0][StringLookup.alk( -374429475)]);
            this.LoadPendingRows(documentNo);
        }
    }
    /// <summary>
    /// Builds draftRows as new lines from the query rows for documentNo, binds the table to
    /// detailGrid and recalculates totals. Each row gets the status that RecalculateAll leaves
    /// untouched, so the save still treats it as new.
    /// </summary>
    private void LoadPendingRows(string documentNo)
    {
        this.procedureRunner.uf(StringLookup.alk( -374774360));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        DataTable table = null;
        int result = this.procedureRunner.uf(StringLookup.alk( -374597992), ref table);
        if (result > 0)
        {
            return;
        }
        this.BuildItemTable();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string itemCode = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550112)]);
                // The key is searchBox text, separator, stageEdit text, item code, separator, and
                // a 1-based row position; there is no separator between stage text and item code.
                // For example, the third row (i = 2) with item code X ends in X, the separator and
                // 3.
                string lineKey = this.searchBox.Text + StringLookup.alk( -374586280) + this.stageEdit.Text + itemCode + StringLookup.alk( -374586280) + (i + 1);
                DataRow row = this.draftRows.NewRow();
                row[StringLookup.alk( -374597164)] = lineKey;
                row[StringLookup.alk( -374597339)] = StringLookup.alk( -374597890);
                row[StringLookup.alk( -374521051)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374521051)]);
                row[StringLookup.alk( -374572288)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374572288)]);
                row[StringLookup.alk( -374597320)] = ValueConverter.wmj(table.Rows[i][StringLookup.alk( -374597320)]);
                row[StringLookup.alk( -374550112)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550112)]);
                row[StringLookup.alk( -374602098)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374602098)]);
                // The two columns that LoadDetailRows fills from separate source columns both take
                // the same source value here.
                row[StringLookup.alk( -374601142)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374804612)]);
                row[StringLookup.alk( -374446797)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374804612)]);
                row[StringLookup.alk( -374550140)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374550140)]);
                row[StringLookup.alk( -374550213)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374550213)]);
                row[StringLookup.alk( -374521268)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374521268)]);
                row[StringLookup.alk( -374600381)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374600381)]);
                row[StringLookup.alk( -374436580)] = ValueConverter.wmi(table.Rows[i][StringLookup.alk( -374436580)]);
                // This column gets the source row's own key value, while the key column itself
                // holds the built lineKey.
                row[StringLookup.alk( -374802553)] = ValueConverter.wmh(table.Rows[i][StringLookup.alk( -374597164)]);
                row[StringLookup.alk( -374802535)] = StringLookup.alk( -374582079);
                this.draftRows.Rows.Add(row);
                // itemCount is overwritten, not maximised, so after the loop it equals the row
                // count. With zero rows it keeps its earlier value.
                this.itemCount = i + 1;
            }
        }
        this.detailGrid.DataSource = this.draftRows;
        this.RecalculateTotals();
        table = null;
    }
    /// <summary>
    /// Reprices every row bound to detailGrid. Each row's price comes from FetchConvertedAmount
    /// using the row's item and unit plus the current category text and unit price. That price is
    /// rounded to AppSettings.UserName decimal places. The line total is the price less a
    /// percentage of itself, times the column OnDetailClick reads as quantity. For example, price
    /// 20, percentage 10 and quantity 3 give (20 - 2) × 3 = 54.
    /// </summary>
    private void RecalculateAll()
    {
        DataTable table = (DataTable)this.detailGrid.DataSource;
        string itemCode = string.Empty;
        string unit = string.Empty;
        double price = 0.0;
        // Runs before the null check, so unitPriceEdit's state is refreshed even when no table is
        // bound.
        this.UpdateRateState();
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            // BeginEdit holds the row's changes as a proposed version until EndEdit commits them
            // together.
            row.BeginEdit();
            itemCode = ValueConverter.wmh(row[StringLookup.alk( -374550112)]);
            unit = ValueConverter.wmh(row[StringLookup.alk( -374550140)]);
            price = this.ledgerWriter.FetchConvertedAmount(itemCode, unit, this.categoryCombo.Text, Convert.ToDouble(this.unitPriceEdit.EditValue));
            price = System.Math.Round(price, AppSettings.UserName);
            row[StringLookup.alk( -374550213)] = price;
            row[StringLookup.alk( -374600381)] = (price - ValueConverter.wmi(row[StringLookup.alk( -374521268)]) / 100.0 * price) * ValueConverter.wmi(row[StringLookup.alk( -374601142)]);
            // Every repriced row gets this status value, except a new row, which keeps its new
            // status so that the save still inserts it.
            if (!ValueConverter.wmh(row[StringLookup.alk( -374597339)]).Equals(StringLookup.alk( -374597890)))
                row[StringLookup.alk( -374597339)] = StringLookup.alk( -374597910);
            row.EndEdit();
        }
        // Totals are recalculated once, after every row has been repriced.
        this.RecalculateTotals();
    }
    /// <summary>
    /// Disables the unit price editor only when the category text exactly matches
    /// AppSettings.UserId; the comparison is case-sensitive. Any other text enables it.
    /// </summary>
    private void UpdateRateState()
    {
        if (this.categoryCombo.Text.Equals(AppSettings.UserId))
        {
            this.unitPriceEdit.Enabled = false;
            return;
        }
        this.unitPriceEdit.Enabled = true;
    }
    /// <summary>
    /// Permission is checked only in Add or Edit mode. A status of 2 from ResolveStatusByKind stops
    /// the save, with a message only when confirm is true. A result of 2 from exporter.diy stops it
    /// with no message here. As the steps pass, wlt is called with 0, 30, 60, 80 and 100.
    /// </summary>
    private void SaveRecord(bool confirm)
    {
        if (this.currentState == ValueConverter.EditMode.Add || this.currentState == ValueConverter.EditMode.Edit)
        {
            bool allowed = this.accessGuard.jzt(StringLookup.alk( -374774196), PermissionChecker.AccessLevel.Edit, true);
            if (!allowed)
            {
                return;
            }
        }
        string message = string.Empty;
        int result = 0;
        string documentNo = this.searchBox.Text.Trim();
        string displayNo = this.searchBox.Text.Trim();
        ValueConverter.wlt(0);
        if (this.ledgerWriter.ResolveStatusByKind(documentNo, this.currentUser) == 2)
        {
            if (confirm)
            {
                message = string.Format(StringLookup.alk( -374804660), displayNo);
                MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }
        if (this.exporter.diy(documentNo, confirm) == 2)
        {
            return;
        }
        // With confirm set, the prompt text depends on the mode. Answering No ends the save before
        // anything is queued.
        if (confirm)
        {
            if (this.currentState == ValueConverter.EditMode.New)
            {
                message = string.Format(StringLookup.alk( -374804756), displayNo);
            }
            else if (this.currentState == ValueConverter.EditMode.Add || this.currentState == ValueConverter.EditMode.Edit)
            {
                message = string.Format(StringLookup.alk( -374517687), displayNo);
            }
            if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // New mode queues no writes. It calls wpn with the document number and moves to View mode.
        if (this.currentState == ValueConverter.EditMode.New)
        {
            ValueConverter.wlt(50);
            this.changeLogger.wpn(displayNo);
            this.currentState = ValueConverter.EditMode.View;
            this.ApplyModeState();
            ValueConverter.wlt(100);
            return;
        }
        // The order of calls on the writer sets the batch order: postings from ApplyPostings, then
        // the command batch, then the simple command. After those come delete batches keyed by
        // lineKeyPrefix and pageKey. Each delete batch gets a condition on documentNo and is
        // closed with dlz.
        if (this.currentState == ValueConverter.EditMode.Add || this.currentState == ValueConverter.EditMode.Edit)
        {
            string error = string.Empty;
            RecordWriter writer = new RecordWriter();
            ValueConverter.wlt(30);
            this.ApplyPostings(documentNo, ref writer);
            this.ledgerWriter.BuildCommandBatch(documentNo, this.currentUser, ref writer);
            this.ledgerWriter.QueueSimpleCommand(documentNo, this.currentUser, StringLookup.alk( -374582215), ref writer);
            ValueConverter.wlt(60);
            writer.dly(RecordWriter.BatchKind.Delete, this.lineKeyPrefix);
            writer.dly(StringLookup.alk( -374597610), StringLookup.alk( -374582135), documentNo, string.Empty);
            writer.dlz();
            ValueConverter.wlt(80);
            writer.dly(RecordWriter.BatchKind.Delete, this.pageKey);
            writer.dly(StringLookup.alk( -374597610), StringLookup.alk( -374582135), documentNo, string.Empty);
            writer.dlz();
            ValueConverter.wlt(100);
            // This final dly overload returns the result code and error text for the whole queued
            // batch.
            result = writer.dly(out error);
            writer = null;
            // Only a zero result activates the existing form, calls wpn and moves to View mode.
            // Any other result shows the error text and stays in Add or Edit mode, so the user can
            // save again.
            if (result == 0)
            {
                this.ActivateExistingForm();
                this.changeLogger.wpn(displayNo);
                this.currentState = ValueConverter.EditMode.View;
                this.ApplyModeState();
                return;
            }
            message = string.Format(StringLookup.alk( -374804796), displayNo);
            ErrorReporter.ShowTextDialog(message, error);
        }
    }
    /// <summary>
    /// Reads rows for documentNo through the lineKeyPrefix call key. For each row it queues a
    /// difference command and a status flag onto the caller's writer, so both run within the save
    /// batch. SaveRecord calls this before queuing the delete keyed by lineKeyPrefix. The status
    /// flag gets one numeric column negated, so 4 becomes -4, together with previousSource, the
    /// source as loaded.
    /// </summary>
    private void ApplyPostings(string documentNo, ref RecordWriter writer)
    {
        this.procedureRunner.uf(StringLookup.alk( -374804935));
        this.procedureRunner.uf(StringLookup.alk( -374598005), documentNo);
        DataTable table = null;
        int result = this.procedureRunner.uf(this.lineKeyPrefix, ref table);
        if (result > 0)
        {
            return;
        }
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            this.ledgerWriter.QueueDifferenceCommand(ValueConverter.wmh(row[StringLookup.alk( -374805033)]), ValueConverter.wmh(row[StringLookup.alk( -374805207)]), ValueConverter.wmh(row[StringLookup.alk( -374550543)]), ValueConverter.wmi(row[StringLookup.alk( -374805192)]), ValueConverter.wmi(row[StringLookup.alk( -374597274)]), 0.0, ref writer);
            this.ledgerWriter.QueueStatusFlag(ValueConverter.wmh(row[StringLookup.alk( -374550543)]), this.previousSource, ValueConverter.wmh(row[StringLookup.alk( -374550746)]), -1.0 * ValueConverter.wmi(row[StringLookup.alk( -374597274)]), ValueConverter.wmh(row[StringLookup.alk( -374572288)]), ref writer);
        }
        table = null;
    }
    /// <summary>
    /// Runs SaveDocument between the tcb and tcc calls.
    /// </summary>
    private void OnRefreshClick(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        this.SaveDocument();
        ValueConverter.tcc();
    }
    /// <summary>
    /// Requires Add permission. In Add or New mode it only shows a message. Otherwise it clears the
    /// fields before switching to New mode and loading a new reference, so the new reference is not
    /// overwritten by the reset.
    /// </summary>
    private void OnEndEditClick(object sender, System.EventArgs e)
    {
        bool allowed = this.accessGuard.jzt(StringLookup.alk( -374774196), PermissionChecker.AccessLevel.Add, true);
        if (!allowed)
        {
            return;
        }
        if (this.currentState == ValueConverter.EditMode.Add || this.currentState == ValueConverter.EditMode.New)
        {
            string message = string.Format(StringLookup.alk( -374598408), this.searchBox.EditValue);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        this.ResetFields();
        this.currentState = ValueConverter.EditMode.New;
        this.ApplyModeState();
        this.LoadNewReference();
    }
    /// <summary>
    /// Runs a confirmed SaveRecord between the tcb and tcc calls.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        ValueConverter.tcb();
        this.SaveRecord(true);
        ValueConverter.tcc();
    }
    private void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }
    /// <summary>
    /// Uses the first selected row of itemsGrid. With no selection or a null cell, the catch leaves
    /// itemCode empty and the method returns silently. SaveCodedEntry runs before the confirmation
    /// prompt, and a result of 2 blocks the delete with a message. On Yes, the grid row is removed
    /// first. Then tcb is given existingRows and the line key, wmd is given the detail table, and
    /// totals are recalculated.
    /// </summary>
    private void OnDeleteClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKey = string.Empty;
        string message = string.Empty;
        string documentNo = this.searchBox.Text.Trim();
        try
        {
            rowHandle = this.itemsGrid.GetSelectedRows()[0];
            itemCode = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374550112)).ToString();
            lineKey = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374597164)).ToString();
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (this.ledgerWriter.SaveCodedEntry(documentNo, itemCode, lineKey, this.currentUser) == 2)
        {
            message = string.Format(StringLookup.alk( -374805239), itemCode);
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        message = string.Format(StringLookup.alk( -374598552), itemCode);
        if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.itemsGrid.DeleteRow(rowHandle);
            ValueConverter.tcb(this.existingRows, lineKey);
            ValueConverter.wmd((DataTable)this.detailGrid.DataSource);
            this.RecalculateTotals();
        }
    }
    /// <summary>
    /// Opens the entry editor for the first selected row. Values are read in order, so a failure on
    /// a later cell keeps the earlier ones. The quantity cast throws unless the cell holds a boxed
    /// double, which leaves quantity at 0. An empty item code or the blocked status value stops
    /// with a message. Otherwise the editor receives the amount from FetchScaledValue and the same
    /// existingRows table. The form returns to edit mode only if wea() is true after the dialog
    /// closes.
    /// </summary>
    private void OnDetailClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string status = string.Empty;
        string message = string.Empty;
        string lineKey = string.Empty;
        string unit = string.Empty;
        double quantity = 0.0;
        double amount = 0.0;
        try
        {
            rowHandle = this.itemsGrid.GetSelectedRows()[0];
            itemCode = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374550112)).ToString();
            lineKey = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374597164)).ToString();
            unit = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374550140)).ToString();
            status = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374521051)).ToString();
            quantity = (double)this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374601142));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.alk( -374805342));
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (status.Equals(StringLookup.alk( -374582079)))
        {
            message = string.Format(StringLookup.alk( -374805353));
            MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        amount = this.ledgerWriter.FetchScaledValue(itemCode, unit, quantity);
        using (EntryEditorForm editor = new EntryEditorForm(itemCode, lineKey, null, amount, this.currentUser, this.existingRows))
        {
            editor.ShowDialog();
            if (editor.wea())
            {
                this.ReturnToEditMode();
            }
        }
    }
    /// <summary>
    /// Also called with null arguments from LoadRecord. A failure reading the first selected row
    /// leaves rowHandle at -1 and itemCode empty. editableColumn allows editing only when no row is
    /// selected.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string status = string.Empty;
        try
        {
            rowHandle = this.itemsGrid.GetSelectedRows()[0];
            itemCode = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374550112)).ToString();
            status = this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374521051)).ToString();
            this.itemsGrid.GetRowCellValue(rowHandle, StringLookup.alk( -374550140)).ToString();
        }
        catch (Exception)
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
        // needsRefresh makes the next selection change recalculate totals once and then clears the
        // flag.
        if (this.needsRefresh)
        {
            this.RecalculateTotals();
            this.needsRefresh = false;
        }
        if (itemCode.Equals(string.Empty))
        {
            this.detailButton.Enabled = false;
            return;
        }
        // The detail button is enabled only for rows whose status equals this one fixed value. Any
        // other status disables it.
        if (status.Equals(StringLookup.alk( -374582255)))
        {
            this.detailButton.Enabled = true;
        }
        else
        {
            this.detailButton.Enabled = false;
        }
        this.editableColumn.OptionsColumn.AllowEdit = false;
        // For a selected item, the image and caption are loaded and msv is called with
        // categoryRepository and the item code.
        this.ledgerWriter.LoadImageAndCaption(itemCode, this.imageEdit, this.customerLabel);
        this.comboLoader.msv(this.categoryRepository, itemCode);
    }
 }

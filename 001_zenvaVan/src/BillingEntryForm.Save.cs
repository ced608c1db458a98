/*
 * Saves a billing entry after a chain of input checks. It queues every insert, update and delete
 * into one RecordWriter, sends them with writer.dly(out donen), and reloads the record when that
 * call returns 0. A new entry inserts a header row and one detail row per grid row. An edit
 * updates the header and reconciles the grid against the stored detail rows: lines missing from
 * the grid are reversed and deleted, and the rest are updated or inserted. The catalog,
 * referenceUpdater and balanceCalculator helpers take the writer by reference, so their commands
 * go out in the same send. The field lastAdjustment carries the last posted amount from save to
 * save and is restored when a send fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class BillingEntryForm : DevExpress.XtraEditors.XtraForm
{
    #region Local functions

    /// <summary>
    /// Runs the checks in a fixed order, and the first failing check shows its message, focuses its
    /// control and returns with nothing written. After the checks, only the New and Edit modes
    /// build a batch; in any other mode the method ends once ValidateAgainstLedger has passed. In
    /// both branches each queued command is added to one writer, and the writer is sent once at the
    /// end. Any return before that send discards everything queued so far.
    /// </summary>
    private void SaveRecords()
    {
        // A fresh RecordWriter is created inside each branch, and the reference is set to null
        // right after sending.
        RecordWriter writer;
        // str is the trimmed code used as the key of the header and of every detail row. fisno is
        // reused as the text of each message box.
        string str; string fisno;
        // cnt is reused for the result of ValidateAgainstLedger, of dataAccess.uf and of the final
        // send. ctr counts the grid rows handled so far.
        int cnt, ctr;
        DataTable dtc = null;
        // donen is filled by the send and is passed to ErrorReporter.ubu when the send does not
        // return 0.
        string donen;
        DateTime recordDate;

        // Only Edit mode asks permissionChecker. When that call returns false the method stops
        // before any field is checked. New entries skip this check.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            if (permissionChecker.jzt(StringLookup.alk(-374802434), PermissionChecker.AccessLevel.Modify, true) == false)
                return;
        }

        fisno = string.Empty;
        donen = string.Empty;
        cnt = -1;
        // The trimmed code is taken once here and used unchanged for every key written below.
        str = codeEdit.Text.Trim();

        // The required header fields are checked in this order: code, date, customer lookup text
        // and rate type.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            fisno = StringLookup.alk(-374597448);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            codeEdit.Focus();
            return;
        }
        if (dateEdit.EditValue == null)
        {
            fisno = StringLookup.alk(-374597485);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            dateEdit.Focus();
            return;
        }
        if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            fisno = StringLookup.alk(-374802641);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            customerLookup.Focus();
            return;
        }
        if (rateTypeEdit.EditValue == null)
        {
            fisno = StringLookup.alk(-374601348);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            rateTypeEdit.Focus();
            return;
        }

        // A missing data source and an empty table both stop the save with the same message.
        dtc = (DataTable)dataGrid.DataSource;
        if (dtc == null)
        {
            fisno = StringLookup.alk(-374601382);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            dataGrid.Focus();
            return;
        }
        if (dtc.Rows.Count == 0)
        {
            fisno = StringLookup.alk(-374601382);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            dataGrid.Focus();
            return;
        }

        double adjustment = 0;
        double change = 0;
        double interest = 0;
        double amount = 0;
        adjustment = Convert.ToDouble(adjustmentEdit2.EditValue);
        change = Convert.ToDouble(changeEdit.EditValue);
        interest = Convert.ToDouble(interestEdit.EditValue);
        amount = Convert.ToDouble(amountInput.EditValue);

        // The sum of adjustment, amount and change must be at least the interest. With adjustment
        // 10, amount 50 and change 0, an interest of 70 is rejected (60 < 70), while an interest
        // of 60 passes because equality is allowed.
        if (adjustment + amount + change < interest)
        {
            fisno = StringLookup.alk(-374802664);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }

        // The save stops when the value balanceCalculator.diy returns for the code is greater than
        // the change field. Equal values pass.
        if (balanceCalculator.diy(str) > change)
        {
            fisno = StringLookup.alk(-374802620);
            MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }

        // ValidateAgainstLedger shows its own message and returns 1 when grid quantities and
        // ledger row counts differ, so nothing more is shown here.
        cnt = ValidateAgainstLedger();
        if (cnt == 1)
        {
            return;
        }

        // recordDate starts as the current time. The New branch replaces it, and the Edit branch
        // rebuilds it from the date editor.
        recordDate = DateTime.Now;
        ctr = 0;

        if (editMode == ValueConverter.EditMode.New)
        {
            // A result of 1 stops the save with a message formatted with the entered code, and the
            // focus goes back to the code field.
            cnt = dataAccess.uf(currentRecordId, StringLookup.alk(-374597610), str);
            if (cnt == 1)
            {
                fisno = string.Format(StringLookup.alk(-374597532), str);
                MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                codeEdit.Focus();
                return;
            }

            // When the date can be edited, the chosen day is kept and the current time of day is
            // added to it. For example, a chosen day at 00:00:00 saved at 14:05:30 is stored as
            // that day at 14:05:30. When the editor is read-only, catalog.FetchLastUpdateTime()
            // supplies the date instead.
            if (!dateEdit.Properties.ReadOnly)
            {
                DateTime selected = dateEdit.DateTime;
                recordDate = new DateTime(selected.Year, selected.Month, selected.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
                recordDate = catalog.FetchLastUpdateTime();

            // Header insert. Each command in this method follows the same sequence: dly with a
            // kind and a target, then dlz name/value pairs, then a dlz() with no arguments before
            // the next dly.
            writer = new RecordWriter();
            writer.dly(RecordWriter.BatchKind.Insert, currentRecordId);
            writer.dlz(StringLookup.alk(-374597610), str);
            writer.dlz(StringLookup.alk(-374601691), customerEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802751), categoryCombo.EditValue);
            writer.dlz(StringLookup.alk(-374600762), recordDate);
            writer.dlz(StringLookup.alk(-374572288), baseKey);
            writer.dlz(StringLookup.alk(-374470548), customerLookup.EditValue);
            writer.dlz(StringLookup.alk(-374802898), accountEdit.EditValue);
            writer.dlz(StringLookup.alk(-374599680), rateTypeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374599582), quantityEdit.EditValue);
            writer.dlz(StringLookup.alk(-374600856), barcodeEdit.EditValue.ToString());
            writer.dlz(StringLookup.alk(-374802883), extraAmountOne);
            writer.dlz(StringLookup.alk(-374802931), extraAmountTwo);
            writer.dlz(StringLookup.alk(-374601676), discountInput.EditValue);
            writer.dlz(StringLookup.alk(-374802920), adjustmentEdit.EditValue);
            writer.dlz(StringLookup.alk(-374436549), discountEdit.EditValue);
            writer.dlz(StringLookup.alk(-374436580), penaltyEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802840), lateFeeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802824), interestEdit.EditValue);
            writer.dlz(StringLookup.alk(-374601723), codeEdit2.EditValue);
            // This column gets the current clock time. It is kept apart from recordDate, which may
            // carry a chosen day.
            writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
            writer.dlz(StringLookup.alk(-374802873), codeSetting);
            writer.dlz(StringLookup.alk(-374802860), branchCode);
            writer.dlz(StringLookup.alk(-374803036), billingAddress);
            writer.dlz(StringLookup.alk(-374803024), addressSetting);
            writer.dlz(StringLookup.alk(-374803072), billingState);
            writer.dlz(StringLookup.alk(-374802961), billingZip);
            writer.dlz(StringLookup.alk(-374802949), adjustmentEdit2.EditValue);
            writer.dlz(StringLookup.alk(-374802996), changeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802980), commentEdit.EditValue);
            writer.dlz(StringLookup.alk(-374803157), billingPhone);
            writer.dlz(StringLookup.alk(-374803145), amountInput.EditValue);
            // The second date falls back to today when it is empty. In both cases .Date or Today
            // drops the time part.
            if (dateEdit2.EditValue == null)
                writer.dlz(StringLookup.alk(-374803193), DateTime.Today);
            else
                writer.dlz(StringLookup.alk(-374803193), dateEdit2.DateTime.Date);
            writer.dlz(StringLookup.alk(-374803178), includeSurcharge);
            writer.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
            writer.dlz(StringLookup.alk(-374803104), ValueConverter.wlr());
            writer.dlz(StringLookup.alk(-374429475), referenceInput.EditValue);
            writer.dlz();

            ValueConverter.wlt(20);
            // For every grid row, a detail insert is queued, followed by the status and difference
            // commands. A transaction command is queued only for rows whose flag column matches.
            foreach (DataRow row in dtc.Rows)
            {
                // These values are read once and reused for the catalog calls after the row
                // insert.
                string itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                string unit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                double quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                string rowBaseKey = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                string flag = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

                writer.dly(RecordWriter.BatchKind.Insert, detailBatchId);
                writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                // Each detail row is tied to its header through the same code, str.
                writer.dlz(StringLookup.alk(-374597610), str);
                writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                writer.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
                writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                writer.dlz();

                // New lines pass their quantity as positive. The Edit branch passes a stored
                // quantity negated when a line is removed, so that line is taken back out.
                catalog.QueueStatusFlag(itemCode, categoryCombo.Text, unit, quantity, rowBaseKey, ref writer);
                // QueueDifferenceCommand takes an old and a new quantity. A new line passes 0 then
                // its quantity; for example, a quantity of 5 is passed as 0 → 5. The Edit branch
                // passes 5 → 0 for a removed line and 5 → 8 for a line changed from 5 to 8.
                catalog.QueueDifferenceCommand(ValueConverter.wmh(row[StringLookup.alk(-374802553)]), accountEdit.Text,
                    ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmi(row[StringLookup.alk(-374446797)]),
                    0d, ValueConverter.wmi(row[StringLookup.alk(-374601142)]), ref writer);
                // Only rows whose flag equals this string also queue a transaction command. That
                // command carries the header's rate type and quantity field, not values from the
                // row.
                if (flag.Equals(StringLookup.alk(-374582255)))
                {
                    catalog.QueueTransactionCommand(itemCode, unit, ValueConverter.wmi(row[StringLookup.alk(-374550213)]),
                        ValueConverter.wmi(row[StringLookup.alk(-374521268)]), Convert.ToString(rateTypeEdit.EditValue),
                        Convert.ToDouble(quantityEdit.EditValue), ref writer);
                }
                ctr++;
                // ctr is passed with the total row count, so it must be incremented before this
                // call.
                ValueConverter.tca((double)dtc.Rows.Count, ctr, 20, 80);
            }

            // When the key held before this save differs from the entered code,
            // referenceUpdater.vmz is queued with the old key and the new one.
            if (!documentKey.Equals(str))
                referenceUpdater.vmz(documentKey, str, ref writer);
            // If the stored ledger rows cannot be read, nothing is sent.
            if (SyncLedgerRows(ref writer) > 0)
                return;
            // Snapshot taken so that a failed send can put the previous amount back.
            double savedAdjustment = lastAdjustment;
            // A new entry has no earlier amount to reverse, so only the new amount is posted. An
            // amount of 0 queues nothing.
            if (Convert.ToDouble(amountInput.EditValue) != 0d)
            {
                catalog.QueueAmountUpdate(accountEdit.Text, Convert.ToDouble(amountInput.EditValue), ref writer);
                lastAdjustment = Convert.ToDouble(amountInput.EditValue);
            }

            // Sends all queued commands. A result of 0 is treated as success; any other value
            // leaves the form in New mode.
            cnt = writer.dly(out donen);
            writer = null;
            if (cnt == 0)
            {
                // documentKey and categoryName are updated before LoadRecord. A later edit then
                // addresses the saved key and reverses quantities under the category that was just
                // saved.
                documentKey = str;
                categoryName = categoryCombo.Text;
                LoadRecord(str);
                fisno = string.Format(StringLookup.alk(-374597671), str);
                MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // After a successful save the form switches to View mode and is refreshed through
                // ApplyFormMode.
                editMode = ValueConverter.EditMode.View;
                ApplyFormMode();
                CloseDuplicateForms();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                return;
            }
            // On failure, lastAdjustment is put back. A result of -2 also switches to Edit mode,
            // so the next save takes the update path.
            lastAdjustment = savedAdjustment;
            if (cnt == -2)
                editMode = ValueConverter.EditMode.Edit;
            fisno = string.Format(StringLookup.alk(-374536529), str);
            // The formatted message and the detail text from the send are passed together.
            ErrorReporter.ubu(fisno, donen);
            return;
        }

        // Update path: the header is rewritten, and the stored detail rows are reconciled against
        // the grid in two passes.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            // The editor's full date and time are kept here, unlike the New branch, which adds the
            // current time of day. Rebuilding the value this way drops milliseconds.
            DateTime selected = dateEdit.DateTime;
            recordDate = new DateTime(selected.Year, selected.Month, selected.Day, selected.Hour, selected.Minute, selected.Second);

            writer = new RecordWriter();
            // Header update with fewer columns than the insert. customerEdit, AppSettings.bvj and
            // ValueConverter.wlr() are not written, and codeEdit2 goes under a different column
            // name than on insert.
            writer.dly(RecordWriter.BatchKind.Update, currentRecordId);
            writer.dlz(StringLookup.alk(-374597610), str);
            writer.dlz(StringLookup.alk(-374600762), recordDate);
            writer.dlz(StringLookup.alk(-374572288), baseKey);
            writer.dlz(StringLookup.alk(-374470548), customerLookup.EditValue);
            writer.dlz(StringLookup.alk(-374802898), accountEdit.EditValue);
            writer.dlz(StringLookup.alk(-374599680), rateTypeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374599582), quantityEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802751), categoryCombo.EditValue);
            writer.dlz(StringLookup.alk(-374600856), barcodeEdit.EditValue.ToString());
            writer.dlz(StringLookup.alk(-374802883), extraAmountOne);
            writer.dlz(StringLookup.alk(-374802931), extraAmountTwo);
            writer.dlz(StringLookup.alk(-374601676), discountInput.EditValue);
            writer.dlz(StringLookup.alk(-374802920), adjustmentEdit.EditValue);
            writer.dlz(StringLookup.alk(-374436549), discountEdit.EditValue);
            writer.dlz(StringLookup.alk(-374436580), penaltyEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802840), lateFeeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802824), interestEdit.EditValue);
            writer.dlz(StringLookup.alk(-374601624), codeEdit2.EditValue);
            writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
            writer.dlz(StringLookup.alk(-374802873), codeSetting);
            writer.dlz(StringLookup.alk(-374802860), branchCode);
            writer.dlz(StringLookup.alk(-374803036), billingAddress);
            writer.dlz(StringLookup.alk(-374803024), addressSetting);
            writer.dlz(StringLookup.alk(-374803072), billingState);
            writer.dlz(StringLookup.alk(-374802961), billingZip);
            writer.dlz(StringLookup.alk(-374802949), adjustmentEdit2.EditValue);
            writer.dlz(StringLookup.alk(-374802996), changeEdit.EditValue);
            writer.dlz(StringLookup.alk(-374802980), commentEdit.EditValue);
            writer.dlz(StringLookup.alk(-374803157), billingPhone);
            writer.dlz(StringLookup.alk(-374803145), amountInput.EditValue);
            if (dateEdit2.EditValue == null)
                writer.dlz(StringLookup.alk(-374803193), DateTime.Today);
            else
                writer.dlz(StringLookup.alk(-374803193), dateEdit2.DateTime.Date);
            writer.dlz(StringLookup.alk(-374803178), includeSurcharge);
            writer.dlz(StringLookup.alk(-374429475), referenceInput.EditValue);
            // documentKey, not str, is passed here. The row addressed is therefore the one stored
            // under the key loaded earlier, even when the code field has been changed.
            writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), documentKey, string.Empty);
            writer.dlz();

            cnt = 0;
            ValueConverter.wlt(20);
            int rowIndex = -1;
            dataAccess.uf(StringLookup.alk(-374803087));
            dataAccess.uf(StringLookup.alk(-374598005), documentKey);
            DataTable oldRows = null;
            // A positive result from reading the stored detail rows ends the save. Nothing queued
            // so far is sent.
            int readResult = dataAccess.uf(detailBatchId, ref oldRows);
            if (readResult > 0)
                return;

            ctr = 0;
            // First pass: each stored line whose line number no longer appears in the grid is
            // reversed and then deleted.
            if (oldRows != null)
            {
                foreach (DataRow oldRow in oldRows.Rows)
                {
                    string lineNo = ValueConverter.wmh(oldRow[StringLookup.alk(-374597164)]);
                    // A result of -1 from tca is treated as "this line is not in the grid".
                    rowIndex = ValueConverter.tca(dtc, StringLookup.alk(-374597164), lineNo);
                    if (rowIndex == -1)
                    {
                        DataRow removed = ValueConverter.wlz(oldRows, StringLookup.alk(-374597164), lineNo);
                        double removedQuantity = ValueConverter.wmi(removed[StringLookup.alk(-374601142)]);
                        string removedBaseKey = ValueConverter.wmh(oldRow[StringLookup.alk(-374572288)]);

                        // The old quantity goes in and 0 comes out, the mirror of a new line.
                        catalog.QueueDifferenceCommand(ValueConverter.wmh(removed[StringLookup.alk(-374802553)]), accountEdit.Text,
                            ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]), ValueConverter.wmi(removed[StringLookup.alk(-374446797)]),
                            removedQuantity, 0d, ref writer);
                        catalog.QueueEntryCommand(ValueConverter.wmh(oldRow[StringLookup.alk(-374597610)]), ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]),
                            ValueConverter.wmh(oldRow[StringLookup.alk(-374597164)]), baseKey, ref writer);
                        catalog.QueueCriteriaCommand(ValueConverter.wmh(oldRow[StringLookup.alk(-374597610)]), ValueConverter.wmh(oldRow[StringLookup.alk(-374597164)]),
                            baseKey, StringLookup.alk(-374582215), ref writer);
                        // The stored quantity is negated, so a stored 4 is passed as -4.
                        // categoryName, the category at the last load, is used rather than the
                        // current combo text.
                        catalog.QueueStatusFlag(ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]), categoryName,
                            ValueConverter.wmh(oldRow[StringLookup.alk(-374550140)]), -1d * ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]),
                            removedBaseKey, ref writer);
                        // The delete is keyed by the line number through the same four-argument
                        // dly form used for updates.
                        writer.dly(RecordWriter.BatchKind.Delete, detailBatchId);
                        writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineNo, string.Empty);
                        writer.dlz();
                        ValueConverter.tca((double)dtc.Rows.Count, ctr, 20, 20);
                    }
                }
            }

            // Second pass: each grid row is handled by the value of its status column. The first
            // string gives a full update, the second an insert, and any other value a narrow
            // update.
            ctr = 0;
            foreach (DataRow row in dtc.Rows)
            {
                string lineNo = ValueConverter.wmh(row[StringLookup.alk(-374597164)]);
                if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
                {
                    // The stored row with the same line number supplies the old item, unit,
                    // quantity and account needed for the reversal.
                    DataRow previous = ValueConverter.wlz(oldRows, StringLookup.alk(-374597164), lineNo);
                    string account = ValueConverter.wmh(row[StringLookup.alk(-374802553)]);
                    string oldItemCode = ValueConverter.wmh(previous[StringLookup.alk(-374550112)]);
                    string newItemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(previous[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                    double oldQuantity = ValueConverter.wmi(previous[StringLookup.alk(-374601142)]);
                    double newQuantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    string rowBaseKey = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                    string flag = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

                    // Full rewrite of the detail row, addressed by its line number.
                    writer.dly(RecordWriter.BatchKind.Update, detailBatchId);
                    writer.dlz(StringLookup.alk(-374597164), lineNo);
                    writer.dlz(StringLookup.alk(-374597610), str);
                    writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                    writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                    writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                    writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                    writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                    writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                    writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    writer.dlz(StringLookup.alk(-374802553), account);
                    writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                    writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineNo, string.Empty);
                    writer.dlz();

                    // The old side goes in negated under the old category, and the new side goes
                    // in positive under the current category. For example, a change from 5 to 8
                    // passes -5 and 8.
                    catalog.QueueValidateStatus(oldItemCode, categoryName, oldUnit, -1d * oldQuantity, categoryCombo.Text, newUnit, newQuantity, rowBaseKey, ref writer);
                    // The account is taken from the stored row, and the quantity moves from
                    // oldQuantity to newQuantity.
                    catalog.QueueDifferenceCommand(ValueConverter.wmh(previous[StringLookup.alk(-374802553)]), accountEdit.Text, oldItemCode,
                        ValueConverter.wmi(row[StringLookup.alk(-374446797)]), oldQuantity, newQuantity, ref writer);
                    if (flag.Equals(StringLookup.alk(-374582255)))
                    {
                        catalog.QueueTransactionCommand(newItemCode, newUnit, ValueConverter.wmi(row[StringLookup.alk(-374550213)]),
                            ValueConverter.wmi(row[StringLookup.alk(-374521268)]), Convert.ToString(rateTypeEdit.EditValue),
                            Convert.ToDouble(quantityEdit.EditValue), ref writer);
                    }
                }
                else if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
                {
                    // The row is inserted as a new line, and the status flag and any transaction
                    // command are queued as in the New branch.
                    string itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                    string unit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                    double quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    string rowBaseKey = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
                    string flag = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

                    writer.dly(RecordWriter.BatchKind.Insert, detailBatchId);
                    writer.dlz(StringLookup.alk(-374597164), lineNo);
                    writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    writer.dlz(StringLookup.alk(-374597610), str);
                    writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
                    writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
                    writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
                    writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
                    writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
                    writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
                    writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
                    writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
                    writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
                    writer.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
                    writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
                    writer.dlz();

                    catalog.QueueStatusFlag(itemCode, categoryCombo.Text, unit, quantity, rowBaseKey, ref writer);
                    if (flag.Equals(StringLookup.alk(-374582255)))
                    {
                        catalog.QueueTransactionCommand(itemCode, unit, ValueConverter.wmi(row[StringLookup.alk(-374550213)]),
                            ValueConverter.wmi(row[StringLookup.alk(-374521268)]), Convert.ToString(rateTypeEdit.EditValue),
                            Convert.ToDouble(quantityEdit.EditValue), ref writer);
                    }
                }
                else
                {
                    // Rows with any other status rewrite only the line number and one numeric
                    // column, then queue the same status reversal as the full update.
                    DataRow previous = ValueConverter.wlz(oldRows, StringLookup.alk(-374597164), lineNo);
                    string oldItemCode = ValueConverter.wmh(previous[StringLookup.alk(-374550112)]);
                    string oldUnit = ValueConverter.wmh(previous[StringLookup.alk(-374550140)]);
                    string newUnit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                    double oldQuantity = ValueConverter.wmi(previous[StringLookup.alk(-374601142)]);
                    double newQuantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
                    string rowBaseKey = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);

                    writer.dly(RecordWriter.BatchKind.Update, detailBatchId);
                    writer.dlz(StringLookup.alk(-374597164), lineNo);
                    writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
                    writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineNo, string.Empty);
                    writer.dlz();

                    catalog.QueueValidateStatus(oldItemCode, categoryName, oldUnit, -1d * oldQuantity, categoryCombo.Text, newUnit, newQuantity, rowBaseKey, ref writer);
                }
                // ctr counts every grid row, whichever branch handled it.
                ctr++;
                ValueConverter.tca((double)dtc.Rows.Count, ctr, 20, 80);
            }
            // The stored rows are not needed after both passes.
            oldRows = null;

            if (!documentKey.Equals(str))
                referenceUpdater.vmz(documentKey, str, ref writer);
            // The amount from before this save is kept so that it can be restored if the send
            // fails.
            double savedAdjustment = lastAdjustment;
            if (Convert.ToDouble(amountInput.EditValue) != 0d || lastAdjustment != 0d)
            {
                // On edit the amount posted earlier is reversed before the new one is posted, so
                // the account moves only by the difference. With lastAdjustment 40 and a new
                // amount of 55 the queue holds -40 then +55, a net change of +15. lastAdjustment
                // then holds 55 for the next edit. When the new amount is 0 the earlier amount is
                // still reversed and lastAdjustment becomes 0.
                catalog.QueueAmountUpdate(accountEdit.Text, lastAdjustment * -1d, ref writer);
                catalog.QueueAmountUpdate(accountEdit.Text, Convert.ToDouble(amountInput.EditValue), ref writer);
                lastAdjustment = Convert.ToDouble(amountInput.EditValue);
            }
            // If the stored ledger rows cannot be read, nothing is sent and the earlier amount is
            // kept for the next edit.
            if (SyncLedgerRows(ref writer) > 0)
            {
                lastAdjustment = savedAdjustment;
                return;
            }
            // This is queued with documentKey, the key held before this save, and is the last
            // command before the send.
            balanceCalculator.diz(documentKey, ref writer);

            // Sends every command queued by both passes and the helpers. A result of 0 is success.
            cnt = writer.dly(out donen);
            writer = null;
            if (cnt == 0)
            {
                documentKey = str;
                categoryName = categoryCombo.Text;
                LoadRecord(str);
                fisno = string.Format(StringLookup.alk(-374597671), str);
                MessageBox.Show(fisno, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                editMode = ValueConverter.EditMode.View;
                ApplyFormMode();
                CloseDuplicateForms();
                ValueConverter.wlx(ValueConverter.DefaultSaveMode);
                // Only the Edit branch makes this extra call with 100 after a successful save.
                ValueConverter.wlt(100);
                return;
            }
            // On failure the earlier amount is restored. Unlike the New branch, the mode is left
            // as Edit whatever the result code.
            lastAdjustment = savedAdjustment;
            fisno = string.Format(StringLookup.alk(-374536529), str);
            ErrorReporter.ubu(fisno, donen);
        }
    }

    /// <summary>
    /// For each gridTable row whose flag column matches, the integer quantity times a catalog
    /// factor gives the expected count. The number of ledgerTable rows with the same line number
    /// gives the actual count. For example, a quantity of 3 with a factor of 2 expects 6 ledger
    /// rows, and finding 5 is a mismatch. Every mismatch adds a line to one message, which is shown
    /// once. The method returns 1 after showing that message and 0 otherwise, including when
    /// gridTable is null.
    /// </summary>
    private int ValidateAgainstLedger()
    {
        string message;
        int expected;
        string itemCode = string.Empty;
        string unit = string.Empty;
        double factor = 0d;
        int result = 0;
        int actual = 0;
        int mismatches = 0;

        // With no grid table there is nothing to compare, so the save is allowed to continue.
        if (gridTable == null)
            return 0;

        // The message starts with a header text and gets one line per mismatch. The closing text
        // is appended even when nothing was found, but the message is shown only when mismatches
        // is above 0.
        message = StringLookup.alk(-374803429);
        foreach (DataRow row in gridTable.Rows)
        {
            // expected is reset for every row, so a row with a different flag never carries over
            // the previous count.
            expected = 0;
            if (ValueConverter.wmh(row[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
            {
                expected = ValueConverter.wmj(row[StringLookup.alk(-374601142)]);
                itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
                unit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
                actual = CountMatchingRows(ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
                // Convert.ToInt32 rounds the factor half to even, so 1.5 becomes 2 and 2.5 also
                // becomes 2. A factor below 0.5 becomes 0, which makes the expected count 0.
                factor = catalog.FetchScaledValue(itemCode, unit, 1d);
                expected *= Convert.ToInt32(factor);
                // The comparison is exact. Too many ledger rows and too few both count as a
                // mismatch.
                if (expected != actual)
                {
                    message = message + StringLookup.alk(-374855912) + itemCode + StringLookup.alk(-374584579)
                        + ValueConverter.wmh(row[StringLookup.alk(-374602098)]) + StringLookup.alk(-374803366);
                    mismatches++;
                }
            }
        }
        message += StringLookup.alk(-374803375);
        if (mismatches > 0)
        {
            MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            // A result of 1 makes SaveRecords return before anything is queued.
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Scans every row of ledgerTable and counts those whose line-number column equals lineNo
    /// exactly, using case-sensitive string equality. The result is 0 when no row matches.
    /// </summary>
    private int CountMatchingRows(string lineNo)
    {
        int count = 0;
        foreach (DataRow row in ledgerTable.Rows)
        {
            if (ValueConverter.wmh(row[StringLookup.alk(-374597164)]).Equals(lineNo))
                count++;
        }
        return count;
    }

    #endregion
}

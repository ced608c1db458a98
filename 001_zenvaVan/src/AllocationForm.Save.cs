/*
 * Saves the document shown on the form. It either inserts a new header with all of its grid lines,
 * or updates the existing header and matches the stored lines against the grid. SaveRecord checks
 * permission and the required fields, then builds one RecordWriter batch and runs it with Execute.
 * The batch holds the header command, one command per line, the ledgerService commands, the
 * changeLog renames, and the linked-update and history commands. editState picks the branch.
 * currentNumber holds the stored code used to find the existing header and lines, and
 * currentStatus holds the stored status that the ledger commands compare against; both change only
 * after a successful Execute. The method returns -1 when it stops before Execute, 0 on success and
 * 1 when Execute fails.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns -1 for any stop before the batch runs: a denied permission, a failed check, a
    /// duplicate code or a failed line load. It returns 0 when Execute succeeds and 1 when Execute
    /// reports an error. When showMessage is false, the success box is skipped, but warnings and
    /// error reports still appear.
    /// </summary>
    private int SaveRecord(bool showMessage)
    {
        // The permission check runs only when editing, and is skipped when currentKey matches the
        // looked-up key. The third argument to HasPermission is passed as true, and a false answer
        // ends the save with -1 before any field is checked.
        if (editState == ValueConverter.EditMode.Edit && !currentKey.Equals(StringLookup.Get(-374772263))) {
            bool allowed = permissionChecker.HasPermission(StringLookup.Get(-374769202), PermissionChecker.AccessLevel.Edit, true);
            if (allowed == false) {
                return -1;
            }
        }

        // Only one of the two writers is built per call. insertBatch serves the Add branch and
        // updateBatch serves the Edit branch, and each collects every command for its save.
        RecordWriter updateBatch;
        RecordWriter insertBatch;
        string message = string.Empty;
        // result stays -1 until Execute runs, so every early return below reports -1 without
        // having to set it.
        int result = -1;
        string code;
        string errorText = string.Empty;
        int counter;
        int status = -1;
        System.Data.DataTable lines;
        string lineKey;

        // The trimmed code is written to the header and to each line, and is compared with
        // currentNumber to detect a rename. Surrounding spaces in the editor are therefore never
        // stored.
        code = codeEdit.Text.Trim();

        // Required header fields are checked in a fixed order: code, date, category, document
        // type. Only the first empty one is reported, and focus moves to it so the user can
        // correct it.
        if (codeEdit.Text.Trim().Equals(string.Empty)) {
            message = StringLookup.Get(-374597448);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return result;
        } else if (documentDateEdit.EditValue == null) {
            message = StringLookup.Get(-374597485);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            documentDateEdit.Focus();
            return result;
        } else if (categoryLookUp.Text.Trim().Equals(string.Empty)) {
            message = StringLookup.Get(-374782465);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            categoryLookUp.Focus();
            return result;
        } else if (documentTypeComboBox.EditValue == null) {
            message = StringLookup.Get(-374601348);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            documentTypeComboBox.Focus();
            return result;
        }

        // The grid's DataSource must be a DataTable; any other bound type makes this cast throw
        // instead of returning null. A null table and an empty table both give the same warning,
        // so a document cannot be saved without at least one line.
        lines = (System.Data.DataTable) dataGrid.DataSource;
        if (lines == null) {
            message = StringLookup.Get(-374601382);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return result;
        } else if (lines.Rows.Count == 0) {
            message = StringLookup.Get(-374601382);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return result;
        }

        ValueConverter.ShowProgress(10);

        double quantity = 0.0d;
        quantity = System.Convert.ToDouble(quantityEdit.EditValue);

        // When lineTax is positive and CheckLimit returns zero or more for the category, the save
        // stops with -1. No message is shown by this method in that case.
        if (lineTax > 0.0d && balanceCalculator.CheckLimit(System.Convert.ToString(categoryLookUp.EditValue)) >= 0) {
            return result;
        }

        // The quantity must be above zero and at most creditLimit. With creditLimit 100, a
        // quantity of 100 passes and 100.5 is rejected.
        if (quantity <= 0.0d) {
            message = StringLookup.Get(-374772456);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return result;
        } else if (quantity > creditLimit) {
            message = StringLookup.Get(-374802664);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return result;
        }

        // ValidateDetails checks the grid lines. A status of 1 stops the save; any other value
        // lets it go on.
        status = ValidateDetails();
        if (status == 1) {
            return result;
        }

        // This initial value is replaced in both branches; it only keeps the variable assigned.
        System.DateTime documentTime = System.DateTime.Now;
        string itemCode;
        string locationCode;
        double lineQuantity;
        string lineStatus;
        counter = 0;

        if (editState == ValueConverter.EditMode.Add) {
            // Only a result of exactly 1 from CountMatches is treated as a duplicate code. In that
            // case the save stops before any command is built, and the message includes the code.
            status = documentStore.CountMatches(recordTypeCode, StringLookup.Get(-374597610), (object) code);
            if (status == 1) {
                message = string.Format(StringLookup.Get(-374597532), code);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return result;
            }

            if (!documentDateEdit.Properties.ReadOnly) {
                System.DateTime yearSource = documentDateEdit.DateTime;
                System.DateTime monthSource = documentDateEdit.DateTime;
                // An editable date keeps the chosen year, month and day but takes the hour, minute
                // and second from the clock at save time; milliseconds are dropped. A read-only
                // date editor instead takes the time from ledgerService.
                documentTime = new System.DateTime(yearSource.Year, monthSource.Month, documentDateEdit.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
            } else {
                documentTime = ledgerService.FetchLastUpdateTime();
            }

            // The header insert goes first. Line inserts, ledger commands, renames, linked updates
            // and history are added after it to the same writer. The code treats a 0 from Execute
            // as success.
            insertBatch = new RecordWriter();
            insertBatch.BeginCommand(RecordWriter.BatchKind.Insert, recordTypeCode);
            insertBatch.SetValue(StringLookup.Get(-374597610), (object) code);
            insertBatch.SetValue(StringLookup.Get(-374601691), accountEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374817197), statusCombo.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374600762), documentTime);
            insertBatch.SetValue(StringLookup.Get(-374572288), detailCaption);

            // On insert, blank optional fields are left out of the command entirely. The edit
            // branch instead writes null for them, so that clearing a field overwrites the stored
            // value.
            if (!categoryLookUp.Text.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374470548), categoryLookUp.EditValue);
            }

            if (!ownerLookUp.Text.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782681), ownerLookUp.EditValue);
            }

            if (!contactName.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782665), contactName);
            }

            if (!contactPhone.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782714), contactPhone);
            }

            if (!contactEmail.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782699), contactEmail);
            }

            insertBatch.SetValue(StringLookup.Get(-374586843), documentTypeComboBox.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374599582), amountEdit.EditValue);
            // departmentEdit must hold a value here, because ToString on a null EditValue throws
            // before the batch is run.
            insertBatch.SetValue(StringLookup.Get(-374600856), departmentEdit.EditValue.ToString());
            insertBatch.SetValue(StringLookup.Get(-374802883), baseAmount);
            insertBatch.SetValue(StringLookup.Get(-374802931), grossWeight);
            insertBatch.SetValue(StringLookup.Get(-374601676), costEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374802920), totalEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374436549), discountEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374436580), unitPriceEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374802840), discountEdit2.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374802824), quantityEdit.EditValue);
            insertBatch.SetValue(StringLookup.Get(-374601723), descriptionEdit.EditValue);
            // This column gets the clock time of the save. The document time chosen above goes to
            // a separate column.
            insertBatch.SetValue(StringLookup.Get(-374572788), System.DateTime.Now);
            insertBatch.SetValue(StringLookup.Get(-374802873), channelCode);
            insertBatch.SetValue(StringLookup.Get(-374802860), branchCode);
            insertBatch.SetValue(StringLookup.Get(-374803036), costCentre);
            insertBatch.SetValue(StringLookup.Get(-374803024), projectCode);
            insertBatch.SetValue(StringLookup.Get(-374803072), jobCode);
            insertBatch.SetValue(StringLookup.Get(-374782620), segmentOne);
            insertBatch.SetValue(StringLookup.Get(-374782604), segmentTwo);
            insertBatch.SetValue(StringLookup.Get(-374782652), segmentThree);
            insertBatch.SetValue(StringLookup.Get(-374802961), filterCode);
            insertBatch.SetValue(StringLookup.Get(-374802949), discountAmount);
            insertBatch.SetValue(StringLookup.Get(-374802996), lineTax);
            insertBatch.SetValue(StringLookup.Get(-374782633), adjustmentAmount);
            insertBatch.SetValue(StringLookup.Get(-374782808), lineOtherCharge);
            // Only the date part of the documentDate field is stored; its time of day is cut to
            // midnight.
            insertBatch.SetValue(StringLookup.Get(-374803193), documentDate.Date);

            // A blank approver or release note is stored as null rather than as an empty or
            // whitespace string.
            if (!approver.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782788), approver);
            } else {
                insertBatch.SetValue(StringLookup.Get(-374782788), null);
            }

            if (!releaseNote.Trim().Equals(string.Empty)) {
                insertBatch.SetValue(StringLookup.Get(-374782841), releaseNote);
            } else {
                insertBatch.SetValue(StringLookup.Get(-374782841), null);
            }

            insertBatch.SetValue(StringLookup.Get(-374782827), memoText);
            insertBatch.SetValue(StringLookup.Get(-374782750), carrierCode);
            insertBatch.SetValue(StringLookup.Get(-374782734), discountRate);
            insertBatch.SetValue(StringLookup.Get(-374782780), taxRate);
            insertBatch.SetValue(StringLookup.Get(-374782762), freightCharge);
            insertBatch.SetValue(StringLookup.Get(-374782936), closingBalance);
            insertBatch.SetValue(StringLookup.Get(-374803178), includeInactive);
            // The current user and the terminal name are written only on insert. The edit branch
            // never sets them, so they keep the values they got when the record was created.
            insertBatch.SetValue(StringLookup.Get(-374601703), AppSettings.CurrentUser);
            insertBatch.SetValue(StringLookup.Get(-374803104), ValueConverter.GetTerminalName());
            // The computed amount depends on the date, the quantity and the category. A blank
            // category's EditValue reaches the calculator as an empty string.
            insertBatch.SetValue(StringLookup.Get(-374432848), priceCalculator.ComputeAmount(documentDateEdit.DateTime, System.Convert.ToDouble(quantityEdit.EditValue), System.Convert.ToString(categoryLookUp.EditValue)));
            // EndCommand closes the header insert, so the next BeginCommand starts the first line.
            insertBatch.SetValue(StringLookup.Get(-374429475), memoEdit.EditValue);
            insertBatch.EndCommand();

            ValueConverter.ShowProgress(20);

            // Each grid row becomes one detail insert under detailKey, carrying the header code.
            // The values are passed through ValueConverter's text, integer and double conversions.
            // itemCode, locationCode, lineQuantity and lineStatus are read first, for the ledger
            // command that follows the insert.
            foreach (System.Data.DataRow row in lines.Rows) {
                itemCode = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
                locationCode = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                lineQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                lineStatus = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                insertBatch.BeginCommand(RecordWriter.BatchKind.Insert, detailKey);
                insertBatch.SetValue(StringLookup.Get(-374597164), ValueConverter.ToText(row[StringLookup.Get(-374597164)]));
                insertBatch.SetValue(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                insertBatch.SetValue(StringLookup.Get(-374597610), code);
                insertBatch.SetValue(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                insertBatch.SetValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                insertBatch.SetValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(row[StringLookup.Get(-374446797)]));
                insertBatch.SetValue(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                insertBatch.SetValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                insertBatch.SetValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(row[StringLookup.Get(-374521268)]));
                insertBatch.SetValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(row[StringLookup.Get(-374782358)]));
                insertBatch.SetValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(row[StringLookup.Get(-374782342)]));
                insertBatch.SetValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(row[StringLookup.Get(-374782390)]));
                insertBatch.SetValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                insertBatch.SetValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(row[StringLookup.Get(-374436580)]));
                insertBatch.SetValue(StringLookup.Get(-374572788), System.DateTime.Now);
                insertBatch.SetValue(StringLookup.Get(-374802553), ValueConverter.ToText(row[StringLookup.Get(-374802553)]));
                insertBatch.SetValue(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                insertBatch.EndCommand();

                // The ledger entry for a new line is queued with the quantity negated, under the
                // status shown in statusCombo. A line of 4 is passed as -4, and a line of 2.5 as
                // -2.5.
                ledgerService.QueueStatusFlag(itemCode, statusCombo.Text, locationCode, -1.0d * lineQuantity, lineStatus, ref insertBatch);
                counter++;
                // Progress is stepped from the row count and the rows done so far, with 20 and 80
                // passed as bounds after the 20 shown before the loop. With 4 rows, counter goes
                // 1, 2, 3, 4.
                ValueConverter.StepProgress((double) lines.Rows.Count, (double) counter, 20, 80);
            }

            // When the entered code differs from currentNumber, changeLog adds commands to the
            // same batch that move references from the old number to the new code.
            if (!currentNumber.Equals(code)) {
                changeLog.RenameReferences(currentNumber, code, ref insertBatch);
            }

            // Linked updates and history are queued after every line command. They therefore
            // follow the header and line inserts in the batch.
            QueueLinkedUpdates(ref insertBatch);
            QueueHistory(ref insertBatch);

            // errorText receives the failure detail that ErrorReporter shows below. The writer is
            // released right after the call, whatever the outcome.
            status = insertBatch.Execute(out errorText);
            insertBatch = null;

            if (status == 0) {
                // currentNumber and currentStatus now match what was stored. A later edit save
                // therefore finds the header by this code and compares the status against this
                // one.
                currentNumber = code;
                currentStatus = statusCombo.Text;
                message = string.Format(StringLookup.Get(-374597671), code);
                if (showMessage) {
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                // The form switches to view mode, refreshes its controls and totals, and resets
                // the save mode. Only after that does the method report 0.
                editState = ValueConverter.EditMode.View;
                UpdateControlState();
                RefreshTotals();
                ValueConverter.SetMode(ValueConverter.DefaultSaveMode);
                result = 0;
            } else {
                // A status of -2 puts the form into edit mode. The next SaveRecord call then takes
                // the Edit branch and updates the record matched by currentNumber instead of
                // inserting it again.
                if (status == -2) {
                    editState = ValueConverter.EditMode.Edit;
                }
                message = string.Format(StringLookup.Get(-374536529), code);
                ErrorReporter.Report(message, errorText);
                result = 1;
            }
        } else if (editState == ValueConverter.EditMode.Edit) {
            // The date handling depends on whether currentKey still equals initialKey. If it does,
            // the rule is the same as on insert: an editable date gets the clock time and a
            // read-only one gets ledgerService's time. Otherwise the stored time is built entirely
            // from the date editor, including its hour, minute and second.
            if (currentKey.Equals(initialKey)) {
                if (!documentDateEdit.Properties.ReadOnly) {
                    System.DateTime yearSource = documentDateEdit.DateTime;
                    System.DateTime monthSource = documentDateEdit.DateTime;
                    documentTime = new System.DateTime(yearSource.Year, monthSource.Month, documentDateEdit.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
                } else {
                    documentTime = ledgerService.FetchLastUpdateTime();
                }
            } else {
                System.DateTime yearSource = documentDateEdit.DateTime;
                var monthSource = documentDateEdit.DateTime;
                System.DateTime daySource = documentDateEdit.DateTime;
                var hourSource = documentDateEdit.DateTime;
                documentTime = new System.DateTime(yearSource.Year, monthSource.Month, daySource.Day, hourSource.Hour, documentDateEdit.DateTime.Minute, documentDateEdit.DateTime.Second);
            }

            // The header update sets the code from the editor but is matched by currentNumber
            // through the condition added below. Because of that, a changed code renames the
            // stored header instead of missing it.
            updateBatch = new RecordWriter();
            updateBatch.BeginCommand(RecordWriter.BatchKind.Update, recordTypeCode);
            updateBatch.SetValue(StringLookup.Get(-374597610), code);
            updateBatch.SetValue(StringLookup.Get(-374600762), documentTime);
            updateBatch.SetValue(StringLookup.Get(-374572288), detailCaption);

            // Blank optional fields are written as null here, so clearing a lookup or contact on
            // the form clears the stored value too.
            if (!categoryLookUp.Text.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374470548), categoryLookUp.EditValue);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374470548), null);
            }

            if (!ownerLookUp.Text.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782681), ownerLookUp.EditValue);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782681), null);
            }

            if (!contactName.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782665), contactName);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782665), null);
            }

            if (!contactPhone.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782714), contactPhone);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782714), null);
            }

            if (!contactEmail.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782699), contactEmail);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782699), null);
            }

            updateBatch.SetValue(StringLookup.Get(-374586843), documentTypeComboBox.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374599582), amountEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374817197), statusCombo.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374600856), departmentEdit.EditValue.ToString());
            updateBatch.SetValue(StringLookup.Get(-374802883), baseAmount);
            updateBatch.SetValue(StringLookup.Get(-374802931), grossWeight);
            updateBatch.SetValue(StringLookup.Get(-374601676), costEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374802920), totalEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374436549), discountEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374436580), unitPriceEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374802840), discountEdit2.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374802824), quantityEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374601624), descriptionEdit.EditValue);
            updateBatch.SetValue(StringLookup.Get(-374572788), System.DateTime.Now);
            updateBatch.SetValue(StringLookup.Get(-374802873), channelCode);
            updateBatch.SetValue(StringLookup.Get(-374802860), branchCode);
            updateBatch.SetValue(StringLookup.Get(-374803036), costCentre);
            updateBatch.SetValue(StringLookup.Get(-374803024), projectCode);
            updateBatch.SetValue(StringLookup.Get(-374803072), jobCode);
            updateBatch.SetValue(StringLookup.Get(-374782620), segmentOne);
            updateBatch.SetValue(StringLookup.Get(-374782604), segmentTwo);
            updateBatch.SetValue(StringLookup.Get(-374782652), segmentThree);
            updateBatch.SetValue(StringLookup.Get(-374802961), filterCode);
            updateBatch.SetValue(StringLookup.Get(-374802949), discountAmount);
            updateBatch.SetValue(StringLookup.Get(-374802996), lineTax);
            updateBatch.SetValue(StringLookup.Get(-374782633), adjustmentAmount);
            updateBatch.SetValue(StringLookup.Get(-374782808), lineOtherCharge);
            updateBatch.SetValue(StringLookup.Get(-374803193), documentDate.Date);

            if (!approver.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782788), approver);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782788), null);
            }

            if (!releaseNote.Trim().Equals(string.Empty)) {
                updateBatch.SetValue(StringLookup.Get(-374782841), releaseNote);
            } else {
                updateBatch.SetValue(StringLookup.Get(-374782841), null);
            }

            updateBatch.SetValue(StringLookup.Get(-374782827), memoText);
            updateBatch.SetValue(StringLookup.Get(-374782750), carrierCode);
            updateBatch.SetValue(StringLookup.Get(-374782734), discountRate);
            updateBatch.SetValue(StringLookup.Get(-374782780), taxRate);
            updateBatch.SetValue(StringLookup.Get(-374782762), freightCharge);
            updateBatch.SetValue(StringLookup.Get(-374782936), closingBalance);
            updateBatch.SetValue(StringLookup.Get(-374803178), includeInactive);

            // The computed amount is recalculated on every edit save from the current date,
            // quantity and category, just as on insert.
            updateBatch.SetValue(StringLookup.Get(-374432848), priceCalculator.ComputeAmount(documentDateEdit.DateTime, System.Convert.ToDouble(quantityEdit.EditValue), System.Convert.ToString(categoryLookUp.EditValue)));
            updateBatch.SetValue(StringLookup.Get(-374429475), memoEdit.EditValue);
            // This condition ties the header update to the number the record had before this save.
            // currentNumber changes only after a successful Execute, so a failed rename can be
            // retried with the same old number.
            updateBatch.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), currentNumber, string.Empty);

            updateBatch.EndCommand();

            ValueConverter.ShowProgress(20);

            int rowIndex = -1;
            string existingKey;
            string existingStatus;

            // Two queries are run before the stored lines are loaded; their return values are not
            // used. The third query fills existingLines through the ref argument.
            documentStore.Query(StringLookup.Get(-374780325));
            documentStore.Query(StringLookup.Get(-374598005), currentNumber);

            System.Data.DataTable existingLines = null;
            int loadStatus = documentStore.Query(StringLookup.Get(-374597992), ref existingLines);

            // If loading the stored lines reports a value above zero, the save stops with -1 and
            // updateBatch is never executed.
            if (loadStatus > 0) {
                return result;
            }

            counter = 0;

            // The first pass goes over the stored lines and removes each one whose key no longer
            // appears in the grid. For each such line it queues a criteria command and a status
            // flag with the stored quantity under the old status, then a Delete on detailKey
            // matched by that line key. A removed line of 5 is passed as +5, the opposite sign of
            // the -5 it got when inserted.
            if (existingLines != null) {
                foreach (System.Data.DataRow existingRow in existingLines.Rows) {
                    existingKey = ValueConverter.ToText(existingRow[StringLookup.Get(-374597164)]);
                    existingStatus = ValueConverter.ToText(existingRow[StringLookup.Get(-374572288)]);

                    // FindRowIndex returns -1 when the grid has no row with this key. Only those
                    // stored lines are removed here.
                    rowIndex = ValueConverter.FindRowIndex(lines, StringLookup.Get(-374597164), existingKey);

                    if (rowIndex == -1) {
                        // Stored lines whose status matches this looked-up value also get an extra
                        // criteria command and a QueueLineReversal. These go into the batch ahead
                        // of the commands that every removed line gets.
                        if (existingStatus.Equals(StringLookup.Get(-374582383))) {
                            ledgerService.QueueCriteriaCommand(ValueConverter.ToText(existingRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(existingRow[StringLookup.Get(-374597164)]), detailCaption, StringLookup.Get(-374582255), ref updateBatch);
                            QueueLineReversal(ValueConverter.ToText(existingRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(existingRow[StringLookup.Get(-374597164)]), ref updateBatch);
                        }

                        ledgerService.QueueCriteriaCommand(ValueConverter.ToText(existingRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(existingRow[StringLookup.Get(-374597164)]), detailCaption, StringLookup.Get(-374582255), ref updateBatch);
                        ledgerService.QueueStatusFlag(ValueConverter.ToText(existingRow[StringLookup.Get(-374550112)]), currentStatus, ValueConverter.ToText(existingRow[StringLookup.Get(-374550140)]), ValueConverter.ToDouble(existingRow[StringLookup.Get(-374601142)]), existingStatus, ref updateBatch);

                        updateBatch.BeginCommand(RecordWriter.BatchKind.Delete, detailKey);
                        updateBatch.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), existingKey, string.Empty);
                        updateBatch.EndCommand();

                        counter++;
                        ValueConverter.StepProgress((double) lines.Rows.Count, (double) counter, 20, 20);
                    }
                }
            }

            // The second pass goes over the grid rows and uses each row's marker column to choose
            // the command. One marker value gives a full update plus a ledger re-validation. A
            // second gives an insert plus a status flag. Any other value only rewrites the line
            // key and the integer column.
            counter = 0;
            foreach (System.Data.DataRow row in lines.Rows) {
                lineKey = ValueConverter.ToText(row[StringLookup.Get(-374597164)]);

                // A row with this marker must already be stored, because its previous values are
                // read from existingLines by line key and used as the old side of the ledger
                // change.
                if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910))) {
                    System.Data.DataRow previousRow = ValueConverter.FindRow(existingLines, StringLookup.Get(-374597164), lineKey);

                    string previousItem = ValueConverter.ToText(previousRow[StringLookup.Get(-374550112)]);
                    string previousLocation = ValueConverter.ToText(previousRow[StringLookup.Get(-374550140)]);
                    string newLocation = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);

                    double previousQuantity = ValueConverter.ToDouble(previousRow[StringLookup.Get(-374601142)]);
                    double newQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                    string modifiedStatus = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                    // Every converted column is rewritten, matched by line key. The header code is
                    // set again so that the line follows a renamed header.
                    updateBatch.BeginCommand(RecordWriter.BatchKind.Update, detailKey);
                    updateBatch.SetValue(StringLookup.Get(-374597164), lineKey);
                    updateBatch.SetValue(StringLookup.Get(-374597610), code);
                    updateBatch.SetValue(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                    updateBatch.SetValue(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                    updateBatch.SetValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                    updateBatch.SetValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(row[StringLookup.Get(-374446797)]));
                    updateBatch.SetValue(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                    updateBatch.SetValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                    updateBatch.SetValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(row[StringLookup.Get(-374521268)]));
                    updateBatch.SetValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(row[StringLookup.Get(-374782358)]));
                    updateBatch.SetValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(row[StringLookup.Get(-374782342)]));
                    updateBatch.SetValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(row[StringLookup.Get(-374782390)]));
                    updateBatch.SetValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                    updateBatch.SetValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(row[StringLookup.Get(-374436580)]));
                    updateBatch.SetValue(StringLookup.Get(-374572788), System.DateTime.Now);
                    updateBatch.SetValue(StringLookup.Get(-374802553), ValueConverter.ToText(row[StringLookup.Get(-374802553)]));
                    updateBatch.SetValue(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                    updateBatch.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineKey, string.Empty);
                    updateBatch.EndCommand();

                    // The old item, location and quantity are passed under currentStatus, and the
                    // new location and negated quantity under statusCombo's text. A line that went
                    // from 5 to 3 passes 5 as the old quantity and -3 as the new one.
                    ledgerService.QueueValidateStatus(previousItem, currentStatus, previousLocation, previousQuantity, statusCombo.Text, newLocation, -1.0d * newQuantity, modifiedStatus, ref updateBatch);
                } else {
                    // A row with this marker gets a fresh insert under detailKey and the same
                    // negated-quantity status flag that the Add branch uses. A new line of 3 is
                    // passed as -3.
                    if (ValueConverter.ToText(row[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890))) {
                        string addedItem = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
                        string addedLocation = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
                        double addedQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                        string addedStatus = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                        updateBatch.BeginCommand(RecordWriter.BatchKind.Insert, detailKey);
                        updateBatch.SetValue(StringLookup.Get(-374597164), lineKey);
                        updateBatch.SetValue(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                        updateBatch.SetValue(StringLookup.Get(-374597610), code);
                        updateBatch.SetValue(StringLookup.Get(-374550112), ValueConverter.ToText(row[StringLookup.Get(-374550112)]));
                        updateBatch.SetValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]));
                        updateBatch.SetValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(row[StringLookup.Get(-374446797)]));
                        updateBatch.SetValue(StringLookup.Get(-374550140), ValueConverter.ToText(row[StringLookup.Get(-374550140)]));
                        updateBatch.SetValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(row[StringLookup.Get(-374550213)]));
                        updateBatch.SetValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(row[StringLookup.Get(-374521268)]));
                        updateBatch.SetValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(row[StringLookup.Get(-374782358)]));
                        updateBatch.SetValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(row[StringLookup.Get(-374782342)]));
                        updateBatch.SetValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(row[StringLookup.Get(-374782390)]));
                        updateBatch.SetValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(row[StringLookup.Get(-374600381)]));
                        updateBatch.SetValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(row[StringLookup.Get(-374436580)]));
                        updateBatch.SetValue(StringLookup.Get(-374572788), System.DateTime.Now);
                        updateBatch.SetValue(StringLookup.Get(-374802553), ValueConverter.ToText(row[StringLookup.Get(-374802553)]));
                        updateBatch.SetValue(StringLookup.Get(-374802452), ValueConverter.ToText(row[StringLookup.Get(-374802452)]));
                        updateBatch.EndCommand();

                        ledgerService.QueueStatusFlag(addedItem, statusCombo.Text, addedLocation, -1.0d * addedQuantity, addedStatus, ref updateBatch);
                    } else {
                        // Any other marker still needs a stored row with the same key. Only the
                        // key and the integer column are rewritten; the other stored columns keep
                        // their values.
                        System.Data.DataRow previousRow = ValueConverter.FindRow(existingLines, StringLookup.Get(-374597164), lineKey);

                        string previousItem = ValueConverter.ToText(previousRow[StringLookup.Get(-374550112)]);
                        string previousLocation = ValueConverter.ToText(previousRow[StringLookup.Get(-374550140)]);
                        string newLocation = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);

                        double previousQuantity = ValueConverter.ToDouble(previousRow[StringLookup.Get(-374601142)]);
                        double newQuantity = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
                        string unchangedStatus = ValueConverter.ToText(row[StringLookup.Get(-374572288)]);

                        updateBatch.BeginCommand(RecordWriter.BatchKind.Update, detailKey);
                        updateBatch.SetValue(StringLookup.Get(-374597164), lineKey);
                        updateBatch.SetValue(StringLookup.Get(-374597320), ValueConverter.ToInt(row[StringLookup.Get(-374597320)]));
                        updateBatch.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineKey, string.Empty);
                        updateBatch.EndCommand();

                        // For a row that is otherwise untouched, ledger entries are re-queued only
                        // when the header status has changed since the last save. If the status is
                        // the same, no ledger command is added for it.
                        if (!currentStatus.Equals(statusCombo.Text)) {
                            ledgerService.QueueValidateStatus(previousItem, currentStatus, previousLocation, previousQuantity, statusCombo.Text, newLocation, -1.0d * newQuantity, unchangedStatus, ref updateBatch);
                        }
                    }
                }

                counter++;
                ValueConverter.StepProgress((double) lines.Rows.Count, (double) counter, 20, 80);
            }

            // The loaded table is dropped here; nothing after this point reads the stored lines.
            existingLines = null;

            // The rename, linked updates and history are queued after all line commands, as in the
            // Add branch.
            if (!currentNumber.Equals(code)) {
                changeLog.RenameReferences(currentNumber, code, ref updateBatch);
            }

            QueueLinkedUpdates(ref updateBatch);
            QueueHistory(ref updateBatch);

            // Only the edit branch queues a balance recalculation for the code. It is added last,
            // after the history commands.
            balanceCalculator.QueueRecalculation(code, ref updateBatch);

            ValueConverter.ShowProgress(100);

            status = updateBatch.Execute(out errorText);
            updateBatch = null;

            // On success, currentNumber and currentStatus take the saved code and status. Later
            // saves then match the header by this number and compare the ledger status against it.
            if (status == 0) {
                currentNumber = code;
                currentStatus = statusCombo.Text;
                message = string.Format(StringLookup.Get(-374597671), code);
                if (showMessage) {
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                editState = ValueConverter.EditMode.View;
                UpdateControlState();
                RefreshTotals();
                ValueConverter.SetMode(ValueConverter.DefaultSaveMode);
                ValueConverter.ShowProgress(100);
                result = 0;
            } else {
                message = string.Format(StringLookup.Get(-374536529), code);
                ErrorReporter.Report(message, errorText);
                result = 1;
            }
        }

        return result;
    }
}

/*
 * Loads, reprices and posts the line rows of a DevExpress invoice-style form. Query results from
 * dataGateway are copied into the shared sourceTable, and RecalculateAll reprices those rows
 * together with the grid's own bound table through priceCalculator before totals are recomputed.
 * SaveRecord2 branches on currentState: in eNothing it only calls Release on numberProvider and
 * secondaryDefinition, while in eNew or eUpdate it fills one RecordWriter, through AddBatchLines
 * and AddAdjustmentLines, with queued statements and executes it once. The grid handlers read the
 * selected row's cells, stop when the item code is empty, and open dialogs that work on
 * sourceTable and detailTable in place.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data;

namespace zenvaVan;
public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    #region Methods

    #region MISC FUNCTIONS

    private void LoadRecordRows(string recordId)
    {
        dataGateway.SetCommand(StringLookup.Get(-374783577));
        dataGateway.AddParameter(StringLookup.Get(-374598005), recordId);
        dataGateway.AddParameter(StringLookup.Get(-374477599), unitCode);

        System.Data.DataTable rows = null;
        // Execute fills rows by reference. If it never assigns the variable, rows stays null,
        // which the check before the loop handles.
        int result = dataGateway.Execute(StringLookup.Get(-374597992), ref rows);

        if (result > 0)
        {
            return;
        }

        // Reached only when the result is zero or negative, so a failed query never calls
        // CreateDetailTable.
        CreateDetailTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = this.sourceTable.NewRow();
                newRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374597164)]);
                newRow[StringLookup.Get(-374801315)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374801315)]);
                // The status column gets a constant for every loaded row instead of a value copied
                // from the result. AddRevisionRows and CopyRowsForKey use a different constant.
                newRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);

                newRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374521051)]);
                // This target column is filled from a differently named source column. The same
                // mapping appears in AddRevisionRows and CopyRowsForKey, so a change here normally
                // has to be made in all three places.
                newRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374819980)]);
                newRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374550112)]);
                newRow[StringLookup.Get(-374521626)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374521626)]);
                newRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374602098)]);

                newRow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374601142)]);
                newRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374550140)]);
                newRow[StringLookup.Get(-374817084)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374817084)]);
                newRow[StringLookup.Get(-374817068)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374817068)]);
                newRow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374550213)]);
                newRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374600381)]);
                this.sourceTable.Rows.Add(newRow);
            }
        }

        rows = null;
    }

    /// <summary>
    /// Appends rows from a second query, keyed by recordId and revisionId, to sourceTable without
    /// recreating the table, so existing rows are kept. Unlike LoadRecordRows, the unit parameter
    /// is a fixed looked-up value rather than unitCode. Each new row gets a freshly built key, is
    /// linked to parentKey, and is stamped with the status constant that RecalculateAll leaves
    /// unchanged. Nothing is added when Execute returns a positive result or no table.
    /// </summary>
    private void AddRevisionRows(string recordId, string revisionId, string parentKey)
    {
        dataGateway.SetCommand(StringLookup.Get(-374783623));
        dataGateway.AddParameter(StringLookup.Get(-374598005), recordId);
        dataGateway.AddParameter(StringLookup.Get(-374477599), StringLookup.Get(-374457083));
        dataGateway.AddParameter(StringLookup.Get(-374783976), revisionId);

        System.Data.DataTable rows = null;
        int result = dataGateway.Execute(StringLookup.Get(-374597992), ref rows);

        if (result > 0)
        {
            return;
        }

        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                string itemCode = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374550112)]);
                // The key joins codeEdit text, descriptionEdit text, the item code, the current
                // clock ticks and the loop index, separated by one looked-up string. Because the
                // index differs per row, two rows in one call with the same item code still get
                // distinct keys, for example ones ending in 0 and 1.
                string rowKey = codeEdit.Text + StringLookup.Get(-374586280) + descriptionEdit.Text + StringLookup.Get(-374586280) + itemCode + StringLookup.Get(-374586280) + System.DateTime.Now.Ticks.ToString() + StringLookup.Get(-374586280) + index;
                DataRow newRow = this.sourceTable.NewRow();

                newRow[StringLookup.Get(-374597164)] = rowKey;
                // parentKey ties the new row to the caller's row through the link column that
                // LoadRecordRows copies from the query.
                newRow[StringLookup.Get(-374801315)] = parentKey;
                newRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597890);

                newRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374521051)]);
                newRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374819980)]);
                newRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374550112)]);
                newRow[StringLookup.Get(-374521626)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374521626)]);
                newRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374602098)]);

                newRow[StringLookup.Get(-374601142)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374601142)]);
                newRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374550140)]);
                newRow[StringLookup.Get(-374817084)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374817084)]);
                newRow[StringLookup.Get(-374817068)] = ValueConverter.ToText(rows.Rows[index][StringLookup.Get(-374817068)]);
                newRow[StringLookup.Get(-374550213)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374550213)]);
                newRow[StringLookup.Get(-374600381)] = ValueConverter.ToDouble(rows.Rows[index][StringLookup.Get(-374600381)]);
                this.sourceTable.Rows.Add(newRow);
            }
        }

        rows = null;
    }

    /// <summary>
    /// Reprices every row of the grid's bound table and then every row of sourceTable. Each price
    /// comes from priceCalculator.FetchRoundedAmount, using the row's item code, unit and quantity
    /// plus the form's category, type text and quantityEdit value. Totals are recomputed
    /// afterwards. Nothing happens while canRecalculate is false. Rows already holding the constant
    /// status used by revision and copied rows keep it, and every other row is set to a second
    /// status value.
    /// </summary>
    private void RecalculateAll()
    {
        double amount;
        string itemCode, unit;
        double quantity;

        // The cast of a null DataSource yields null, which is caught by the check below.
        System.Data.DataTable items = (System.Data.DataTable)this.itemsGrid.DataSource;

        itemCode = string.Empty;
        unit = string.Empty;
        amount = 0;
        quantity = 0;

        if (!canRecalculate)
        {
            return;
        }

        // Runs before the null check, so quantityEdit's enabled state is updated even when no
        // table is bound.
        ToggleRateEnabled();

        if (items == null)
        {
            return;
        }

        foreach (DataRow itemRow in items.Rows)
        {
            // BeginEdit suspends validation events until EndEdit, so each row is checked once
            // after all of its columns are written.
            itemRow.BeginEdit();
            itemCode = ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]);
            unit = ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]);
            quantity = ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
            amount = this.priceCalculator.FetchRoundedAmount(itemCode, Convert.ToString(categoryLookUp.EditValue), unit, quantity, this.typeComboBox.Text, Convert.ToDouble(this.quantityEdit.EditValue));

            amount = System.Math.Round(amount, AppSettings.UserName);
            itemRow[StringLookup.Get(-374550213)] = amount;
            // Grid rows apply a percentage read from another column: total = (amount − percent /
            // 100 × amount) × quantity. For example, amount 50, percent 10 and quantity 3 give (50
            // − 5) × 3 = 135.
            itemRow[StringLookup.Get(-374600381)] = (amount - ValueConverter.ToDouble(itemRow[StringLookup.Get(-374521268)]) / 100 * amount) * ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
            if (!ValueConverter.ToText(itemRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                itemRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
            }
            itemRow.EndEdit();
        }

        foreach (DataRow detailRow in this.sourceTable.Rows)
        {
            detailRow.BeginEdit();
            // Detail rows take their item code from a different column than grid rows do.
            itemCode = ValueConverter.ToText(detailRow[StringLookup.Get(-374521626)]);
            unit = ValueConverter.ToText(detailRow[StringLookup.Get(-374550140)]);
            quantity = ValueConverter.ToDouble(detailRow[StringLookup.Get(-374601142)]);
            amount = this.priceCalculator.FetchRoundedAmount(itemCode, Convert.ToString(categoryLookUp.EditValue), unit, quantity, this.typeComboBox.Text, Convert.ToDouble(this.quantityEdit.EditValue));
            amount = System.Math.Round(amount, AppSettings.UserName);

            detailRow[StringLookup.Get(-374550213)] = amount;
            // Detail rows have no percentage reduction, so amount 50 and quantity 3 give 150.
            detailRow[StringLookup.Get(-374600381)] = (amount * ValueConverter.ToDouble(detailRow[StringLookup.Get(-374601142)]));
            if (!ValueConverter.ToText(detailRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
            {
                detailRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
            }
            detailRow.EndEdit();
        }

        // Totals are computed after both loops so they see the new amounts.
        // RecalculateAmountFromPercent is called directly with a null sender and null args.
        RecalculateTotals();
        RecalculateAmountFromPercent(null, null);
    }

    /// <summary>
    /// Disables quantityEdit when the type text exactly matches AppSettings.UserId and enables it
    /// otherwise. The comparison is ordinal and case-sensitive.
    /// </summary>
    private void ToggleRateEnabled()
    {
        if (this.typeComboBox.Text.Equals(AppSettings.UserId))
        {
            quantityEdit.Enabled = false;
        }
        else
        {
            quantityEdit.Enabled = true;
        }
    }
    #endregion MISC FUNCTIONS
    #region MAIN FUNCTIONS

    /// <summary>
    /// In eNew or eUpdate it first requires edit permission. For every state it then runs
    /// entryValidator, where a result of 2 aborts. With askConfirmation it asks a yes/no question
    /// worded by state, and No stops before any change. In eNothing it only calls Release on the
    /// two providers and switches to eView. In eNew or eUpdate it queues line, adjustment,
    /// paid-amount and delete statements into one writer and executes them together. Other states
    /// do nothing after the confirmation step.
    /// </summary>
    private void SaveRecord2(bool askConfirmation)
    {

        RecordWriter writer;
        string recordCode, message, displayCode;
        int result = 0;

        if (currentState == ValueConverter.EditMode.eNew || currentState == ValueConverter.EditMode.eUpdate)
        {
            bool allowed = accessController.HasPermission(StringLookup.Get(-374782374), PermissionChecker.AccessLevel.eEdit, true);

            if (!allowed)
            {
                return;
            }
        }

        message = string.Empty;
        recordCode = codeEdit.Text.Trim();
        displayCode = codeEdit.Text.Trim();
        ValueConverter.SetProgress(0);

        if (entryValidator.Check(recordCode, askConfirmation) == 2)
        {
            return;
        }

        if (askConfirmation)
        {
            if (currentState == ValueConverter.EditMode.eNothing)
            {
                message = string.Format(StringLookup.Get(-374804756), displayCode);
            }
            else if (currentState == ValueConverter.EditMode.eNew || currentState == ValueConverter.EditMode.eUpdate)
            {
                message = string.Format(StringLookup.Get(-374517687), displayCode);
            }

            if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        if (currentState == ValueConverter.EditMode.eNothing)
        {
            ValueConverter.SetProgress(50);
            // These Release calls come before the switch to eView, the same order used after a
            // successful batch below.
            numberProvider.Release(displayCode);
            secondaryDefinition.Release(hintText);

            currentState = ValueConverter.EditMode.eView;
            ApplyFormMode();
            ValueConverter.SetProgress(100);
        }
        else if (currentState == ValueConverter.EditMode.eNew || currentState == ValueConverter.EditMode.eUpdate)
        {
            // Every statement for this save goes into this single writer, and nothing runs until
            // writer.Execute.
            writer = new RecordWriter();
            string errorText = string.Empty;
            ValueConverter.SetProgress(30);
            priceCalculator.HasRowsForFilter(recordCode, unitCode, StringLookup.Get(-374582255));
            AddBatchLines(recordCode, ref writer);
            ValueConverter.SetProgress(50);
            AddAdjustmentLines(recordCode, ref writer);
            // The paid amount is passed negated, so a value of 200 is queued as −200.
            priceCalculator.QueueAmountUpdate(accountEdit.Text, Convert.ToDouble(paidAmountEdit.EditValue) * -1, ref writer);
            ValueConverter.SetProgress(60);
            // These two deletes, both matched on the record code, are queued after the line and
            // adjustment statements in the same writer.
            writer.BeginStatement(RecordWriter.BatchKind.eDel, headerText);
            writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), recordCode, string.Empty);
            writer.EndStatement();
            ValueConverter.SetProgress(80);
            writer.BeginStatement(RecordWriter.BatchKind.eDel, captionText);
            writer.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), recordCode, string.Empty);
            writer.EndStatement();
            result = writer.Execute(out errorText);
            writer = null;

            // A return value of 0 is the only success path. On failure the error text from Execute
            // is shown and currentState is unchanged, so the form stays in its editing mode.
            if (result == 0)
            {
                RefreshMatchingForm();
                numberProvider.Release(displayCode);
                secondaryDefinition.Release(hintText);
                this.currentState = ValueConverter.EditMode.eView;
                ApplyFormMode();
                ValueConverter.SetProgress(100);
            }
            else
            {
                message = string.Format(StringLookup.Get(-374804796), displayCode);
                ErrorReporter.ShowTextDialog(message, errorText);
            }
        }
    }

    /// <summary>
    /// Queries the lines stored for recordCode and queues two statements per line into the caller's
    /// writer. The first is a status-flag update through priceCalculator, whose amount is the
    /// product of two numeric columns (for example 4 × 2.5 = 10). The second is a delete of that
    /// line by its key. Nothing runs here, and nothing is queued when the query result is positive.
    /// </summary>
    private void AddBatchLines(string recordCode, ref RecordWriter writer)
    {
        string lineId = string.Empty;

        dataGateway.SetCommand(StringLookup.Get(-374781780));
        dataGateway.AddParameter(StringLookup.Get(-374598005), recordCode);

        System.Data.DataTable lines = null;
        int result = dataGateway.Execute(StringLookup.Get(-374597992), ref lines);

        if (result > 0)
        {
            return;
        }

        foreach (DataRow lineRow in lines.Rows)
        {
            lineId = ValueConverter.ToText(lineRow[StringLookup.Get(-374597164)]);
            string lineType = ValueConverter.ToText(lineRow[StringLookup.Get(-374819980)]);
            priceCalculator.QueueStatusFlag(ValueConverter.ToText(lineRow[StringLookup.Get(-374521626)]), this.rateCode, ValueConverter.ToText(lineRow[StringLookup.Get(-374550140)]), ValueConverter.ToDouble(lineRow[StringLookup.Get(-374601142)]) * ValueConverter.ToDouble(lineRow[StringLookup.Get(-374817084)]), lineType, ref writer);
            writer.BeginStatement(RecordWriter.BatchKind.eDel, StringLookup.Get(-374817776));
            writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineId, string.Empty);
            writer.EndStatement();
        }
    }

    /// <summary>
    /// Like AddBatchLines, but the query is filtered by linkKey as well and only the per-line
    /// deletes are queued, with no status-flag update.
    /// </summary>
    private void AddLinesFromRows(string recordCode, string linkKey, ref RecordWriter writer)
    {
        string lineId = string.Empty;

        dataGateway.SetCommand(StringLookup.Get(-374781921));
        dataGateway.AddParameter(StringLookup.Get(-374598005), recordCode);
        dataGateway.AddParameter(StringLookup.Get(-374781996), linkKey);

        System.Data.DataTable lines = null;
        int result = dataGateway.Execute(StringLookup.Get(-374597992), ref lines);

        if (result > 0)
        {
            return;
        }

        foreach (DataRow lineRow in lines.Rows)
        {
            lineId = ValueConverter.ToText(lineRow[StringLookup.Get(-374597164)]);
            string lineType = ValueConverter.ToText(lineRow[StringLookup.Get(-374819980)]);
            writer.BeginStatement(RecordWriter.BatchKind.eDel, StringLookup.Get(-374817776));
            writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineId, string.Empty);
            writer.EndStatement();
        }
    }

    /// <summary>
    /// For each row of a record-keyed query, queues a difference command and then a status-flag
    /// update into the caller's writer. It returns without queuing anything when the result is
    /// positive or no table came back.
    /// </summary>
    private void AddAdjustmentLines(string recordCode, ref RecordWriter writer)
    {
        dataGateway.SetCommand(StringLookup.Get(-374782175));
        dataGateway.AddParameter(StringLookup.Get(-374598005), recordCode);

        System.Data.DataTable lines = null;
        int result = dataGateway.Execute(StringLookup.Get(-374597992), ref lines);

        if (result > 0)
        {
            return;
        }
        if (lines == null) { return; }

        foreach (DataRow lineRow in lines.Rows)
        {
            priceCalculator.QueueDifferenceCommand(
               ValueConverter.ToText(lineRow[StringLookup.Get(-374805033)]),
               ValueConverter.ToText(lineRow[StringLookup.Get(-374805207)]),
               ValueConverter.ToText(lineRow[StringLookup.Get(-374550543)]),
                ValueConverter.ToDouble(lineRow[StringLookup.Get(-374805192)]),
               ValueConverter.ToDouble(lineRow[StringLookup.Get(-374597274)]),
               0,
               ref writer
               );

            priceCalculator.QueueStatusFlag(
                  ValueConverter.ToText(lineRow[StringLookup.Get(-374550543)]),
                   this.rateCode,
                ValueConverter.ToText(lineRow[StringLookup.Get(-374550746)]),
                 ValueConverter.ToDouble(lineRow[StringLookup.Get(-374597274)]),
                ValueConverter.ToText(lineRow[StringLookup.Get(-374572288)]),
              ref writer
                );
        }

        lines = null;
    }

    /// <summary>
    /// Builds sourceTable rows for itemCode from the table priceCalculator.FetchTable returns. Each
    /// row is priced with FetchRoundedAmount using the form's category, type and quantityEdit
    /// value, and its line total is quantity × price, for example 2 × 12.5 = 25. Each row is linked
    /// to parentKey and gets the same status constant as revision rows, which RecalculateAll keeps.
    /// </summary>
    private void CopyRowsForKey(string itemCode, string parentKey)
    {
        System.Data.DataRow newRow;
        string rowKey;
        int index = 1;
        double quantity;
        double price;
        string unit;


        System.Data.DataTable rows = this.priceCalculator.FetchTable(itemCode);

        foreach (System.Data.DataRow sourceRow in rows.Rows)
        {
            string code = ValueConverter.ToText(sourceRow[StringLookup.Get(-374521626)]);
            unit = ValueConverter.ToText(sourceRow[StringLookup.Get(-374550140)]);
            string category = Convert.ToString(categoryLookUp.EditValue);
            quantity = ValueConverter.ToDouble(sourceRow[StringLookup.Get(-374601142)]);
            double rate = Convert.ToDouble(quantityEdit.EditValue);
            price = this.priceCalculator.FetchRoundedAmount(code, category, unit, quantity, typeComboBox.Text, rate);
            double lineTotal = quantity * price;
            // Same key pattern as AddRevisionRows, except that the index here starts at 1 rather
            // than 0.
            rowKey = codeEdit.Text + StringLookup.Get(-374586280) + descriptionEdit.Text + StringLookup.Get(-374586280) + itemCode + StringLookup.Get(-374586280) + System.DateTime.Now.Ticks.ToString() + StringLookup.Get(-374586280) + index;
            newRow = this.sourceTable.NewRow();
            newRow[StringLookup.Get(-374550112)] = itemCode;
            newRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(sourceRow[StringLookup.Get(-374521051)]);
            newRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597890);
            newRow[StringLookup.Get(-374572288)] = ValueConverter.ToText(sourceRow[StringLookup.Get(-374819980)]);
            newRow[StringLookup.Get(-374597164)] = rowKey;
            newRow[StringLookup.Get(-374801315)] = parentKey;
            newRow[StringLookup.Get(-374521626)] = ValueConverter.ToText(sourceRow[StringLookup.Get(-374521626)]);
            newRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(sourceRow[StringLookup.Get(-374602098)]);
            newRow[StringLookup.Get(-374601142)] = quantity;
            newRow[StringLookup.Get(-374550140)] = unit;
            newRow[StringLookup.Get(-374550213)] = price;
            newRow[StringLookup.Get(-374600381)] = lineTotal;
            this.sourceTable.Rows.Add(newRow);
            index++;
        }
    }

    /// <summary>
    /// Shows the wait state around GetDefaultIndex.
    /// </summary>
    private void RefreshAll(object sender, System.EventArgs e)
    {
        ValueConverter.BeginWait();
        GetDefaultIndex();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// Requires new-entry permission. In eUpdate or eNothing it only shows a message and returns.
    /// Otherwise it clears the entry fields, sets eNothing, applies the form mode, loads an invoice
    /// number and focuses codeEdit.
    /// </summary>
    private void OnReturnToDraftClick(object sender, System.EventArgs e)
    {
        bool allowed = accessController.HasPermission(StringLookup.Get(-374782374), PermissionChecker.AccessLevel.eNew, true);
        if (!allowed)
        {
            return;
        }

        if (this.currentState == ValueConverter.EditMode.eUpdate
            || this.currentState == ValueConverter.EditMode.eNothing)
        {
            string message = string.Format(StringLookup.Get(-374598408), codeEdit.EditValue);
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        ResetEntryFields();
        // The state is set before ApplyFormMode, the same order SaveRecord2 uses.
        this.currentState = ValueConverter.EditMode.eNothing;
        ApplyFormMode();
        LoadInvoiceNumber();
        this.codeEdit.Focus();
    }

    /// <summary>
    /// Save button: runs SaveRecord2 with confirmation between the wait calls.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        ValueConverter.BeginWait();
        SaveRecord2(true);
        ValueConverter.EndWait();
    }

    private void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Deletes the selected grid row after a yes/no question. For one line type it also removes
    /// linked rows from detailTable by way of sourceTable, and then that row from sourceTable. For
    /// other types it removes matching rows from detailTable by key. It then reindexes the grid
    /// table and recomputes totals.
    /// </summary>
    private void OnDeleteRowClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string rowKey = string.Empty;
        string message = string.Empty;
        string lineType = string.Empty;

        codeEdit.Text.Trim();

        try
        {
            // GetSelectedRows()[0] throws when nothing is selected, and ToString throws on a null
            // cell. The empty catch turns either case into an empty itemCode, which is handled
            // below.
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            rowKey = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
            lineType = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374572288)).ToString();
        }
        catch (System.Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.Get(-374805956));
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        message = string.Format(StringLookup.Get(-374598552), itemCode);
        if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.gridView.DeleteRow(rowHandle);

            if (lineType.Equals(StringLookup.Get(-374582383)))
            {
                ValueConverter.RemoveLinkedRows(this.detailTable, this.sourceTable, rowKey);
                ValueConverter.RemoveRow(this.sourceTable, rowKey);
            }
            else
            {
                ValueConverter.RemoveRows(this.detailTable, rowKey);
            }

            // Reindexing runs after every removal so the remaining grid rows are renumbered before
            // totals are computed.
            ValueConverter.ReindexRows((System.Data.DataTable)this.itemsGrid.DataSource);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens CreditDialog for the selected row unless the item code is empty or the item status
    /// equals one looked-up value. The value passed in comes from FetchScaledValue with the row's
    /// unit and quantity. The dialog receives detailTable, and an accepted dialog leads to
    /// ReturnToDraftState.
    /// </summary>
    private void OnOpenDetailClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = "";

        string unit = "";
        string itemStatus = "";
        string message = "";
        string rowKey = "";
        double quantity = 0;
        double value = 0;
        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            rowKey = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
            unit = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550140)).ToString();

            itemStatus = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
            // The direct cast works only when the cell holds a boxed double. If it throws,
            // quantity stays 0, but itemCode is already set, so the dialog still opens with a
            // value based on quantity 0.
            quantity = (double)this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374601142));
        }
        catch (System.Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.Get(-374805342));
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        if (itemStatus.Equals(StringLookup.Get(-374582079)))
        {
            message = string.Format(StringLookup.Get(-374805353));
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        
        value = this.priceCalculator.FetchScaledValue(itemCode, unit, quantity);
        CreditDialog dialog = new CreditDialog(itemCode, rowKey, null, this.currencyCode, value, unitCode, this.detailTable);
        dialog.SetCaptionText(this.detailComboBox.Text);
        dialog.ShowDialog();

        if (dialog.IsAccepted())
        {
            ReturnToDraftState();
        }
    }

    /// <summary>
    /// Opens LineItemsForm modally for the selected row. Its base amount is the unit value from
    /// FetchDoubleValue times the row quantity, for example 8 × 3 = 24. If reading a cell throws
    /// after itemCode is set, the later fields keep their 0 or empty defaults.
    /// </summary>
    private void OnEditRowClick(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        LineItemsForm form;
        string itemCode;
        double amount;
        string rowKey = string.Empty;
        string unit = string.Empty;
        string message = string.Empty;

        string documentCode = codeEdit.Text;

        itemCode = string.Empty;
        string category = string.Empty;
        double quantity = 0.0;
        double rate = 0.0;
        double baseAmount = 0.0;
        amount = 0.0;

        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            amount = ValueConverter.ToDouble(this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550213)));
            rowKey = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
            quantity = Convert.ToDouble(this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374601142)));
            category = Convert.ToString(categoryLookUp.EditValue);
            unit = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550140)).ToString();
            rate = Convert.ToDouble(quantityEdit.EditValue);
        }
        catch (System.Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.Get(-374782255));
            System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        double unitValue = this.priceCalculator.FetchDoubleValue(itemCode, unit);
        baseAmount = unitValue * quantity;
        form = new LineItemsForm(this.sourceTable, this.detailTable, rowKey, itemCode, documentCode, unitCode, category, typeComboBox.Text, rate, baseAmount);
        form.SetDetailTitle(this.detailComboBox.Text);
        form.SetAdjustedAmount(amount);
        form.SetAdjustedReadOnly(amountColumn2.ReadOnly);
        form.ShowDialog();

        // The adjusted amount is written back to the row after the form closes, whatever way it
        // was closed.
        amount = form.GetAdjustedAmount();
        this.gridView.SetRowCellValue(rowHandle, StringLookup.Get(-374550213), amount);
        this.gridView.RefreshData();
    }

    /// <summary>
    /// In eNothing, returns the picked day combined with the current hour, minute and second, with
    /// milliseconds at zero. In every other state, returns dateEdit's value unchanged.
    /// </summary>
    private DateTime ReadSelectedDate()
    {
        DateTime selectedDate;
        if (this.currentState == ValueConverter.EditMode.eNothing)
        {
            selectedDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        }
        else
        {
            selectedDate = dateEdit.DateTime;
        }

        return selectedDate;
    }

    /// <summary>
    /// Pushes the selected row's item code, unit and type into currentRows and sets the enabled
    /// state of amountColumn and two buttons. If a cell read throws partway through, the
    /// currentRows setters after it are skipped.
    /// </summary>
    private void OnRowSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemStatus = string.Empty;
        string lineType = string.Empty;
        string unit = string.Empty;

        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
            itemStatus = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
            lineType = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374572288)).ToString();
            unit = this.gridView.GetRowCellValue(rowHandle, StringLookup.Get(-374550140)).ToString();
            currentRows.SetItemCode(itemCode);
            currentRows.SetUnitCode(unit);
            currentRows.SetItemType(lineType);
        }
        catch (System.Exception)
        {
        }

        // rowHandle stays −1 only when GetSelectedRows()[0] threw. In that case the amount column
        // is editable only while the items tab is shown.
        if (rowHandle < 0)
        {
            if (viewTabs.SelectedTabPage == this.itemsTab)
            {
                amountColumn.OptionsColumn.AllowEdit = true;
            }
            else
            {
                amountColumn.OptionsColumn.AllowEdit = false;
            }
        }
        else
        {
            amountColumn.OptionsColumn.AllowEdit = false;
        }

        // A pending cell change triggers RecalculateTotals once, and the flag is then cleared.
        if (cellChangeDone)
        {
            RecalculateTotals();
            cellChangeDone = false;
        }

        if (itemCode.Equals(string.Empty))
        {
            deleteRowButton.Enabled = false;
            addPaymentButton.Enabled = false;
            return;
        }
        // The delete button is enabled only for one item status, and the payment button only for
        // one line type.
        if (itemStatus.Equals(StringLookup.Get(-374582255)))
        {
            deleteRowButton.Enabled = true;
        }
        else
        {
            deleteRowButton.Enabled = false;
        }

        if (lineType.Equals(StringLookup.Get(-374582383)))
        {
            addPaymentButton.Enabled = true;
        }
        else
        {
            addPaymentButton.Enabled = false;
        }

        // Set again here so every path that reaches this point with an item code leaves the amount
        // column read-only.
        amountColumn.OptionsColumn.AllowEdit = false;
        this.priceCalculator.LoadImageAndCaption(itemCode, this.imageEdit, this.statusLabel2);
        this.calculator.FillItems(this.repositoryComboBox, itemCode);
    }
    #endregion MAIN FUNCTIONS
    #endregion
}

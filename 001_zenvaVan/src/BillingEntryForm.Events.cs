/*
 * Handles user input on a billing entry form: line-item grid edits, row and editor validation,
 * header totals fields, due dates, customer selection, shortcut keys and status-bar hints. When an
 * item is typed into the grid, OnLineValidatingEditor looks it up in the catalog and stores its
 * details in sessionState. OnLineCellValueChanged then reads those details back to fill the rest
 * of the row. Quantity, price and discount edits recompute the line total, and most handlers
 * finish with RecalculateTotals, RecalculateRows or ReturnToEditMode. The form flags
 * isCalculating, adjustmentMade, isPrinting and isRecalcPending are set in one handler and read or
 * cleared in another, so the order in which they are set and cleared matters.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;

public sealed partial class BillingEntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Branches on the field name of the edited column: item, note, quantity, price or discount.
    /// Every path then requests a totals recalculation. Rows whose status is the "new" value keep
    /// it, and any other row is marked "changed" by note, quantity, price and discount edits.
    /// </summary>
    private void OnLineCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // Column and value names are resolved through StringLookup on each call, so each later
        // comparison and cell write uses the same strings.
        string statusField = StringLookup.Get(-374597339);
        string qtyField = StringLookup.Get(-374601142);
        string lineNoField = StringLookup.Get(-374597320);
        string priceField = StringLookup.Get(-374550213);
        string discountField = StringLookup.Get(-374521268);
        string totalField = StringLookup.Get(-374600381);
        string priceFlagField = StringLookup.Get(-374802535);
        string noteField = StringLookup.Get(-374802452);
        string statusNew = StringLookup.Get(-374597890);
        string statusChanged = StringLookup.Get(-374597910);
        string flagYes = StringLookup.Get(-374582255);
        string flagNo = StringLookup.Get(-374582079);

        object newValue = e.Value;
        double price = 0;
        double qty = 0;
        double discount = 0;
        double total = 0;
        string status = string.Empty;
        int lineNo = -1;

        // If the status cell holds null, ToString throws and status stays empty. An item edit on
        // such a row then stamps it with the "new" status.
        try
        {
            status = gridView.GetRowCellValue(e.RowHandle, statusField).ToString();
        }
        catch (Exception) { }

        // The item branch takes the item's details from sessionState, which OnLineValidatingEditor
        // fills just before the item id is committed to the cell.
        if (e.Column.FieldName.Equals(StringLookup.Get(-374550112)))
        {
            string itemId = sessionState.ItemId();
            string itemName = sessionState.ItemName();
            string unit = sessionState.Unit();
            string trackFlag = sessionState.TrackFlag();
            price = sessionState.Price();
            string group = sessionState.Group();
            string itemType = sessionState.ItemType();
            sessionState.Store();
            // nextLine is used only for a row that has no line number yet. If the highest existing
            // number is 3, the new row gets 4 after the increment below.
            int nextLine = ValueConverter.MaxLineNumber(gridTable);
            // qty keeps 1 only if reading the quantity cell throws. lineNo stays -1 if either read
            // throws, and that makes the row count as new.
            qty = 1;

            try
            {
                qty = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, qtyField));
                lineNo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, lineNoField));
            }
            catch (Exception) { }

            // The price from sessionState is replaced here by a catalog amount worked out from the
            // unit, the rate type text and the value in quantityEdit.
            price = catalog.FetchConvertedAmount(itemId, unit, rateTypeEdit.Text, Convert.ToDouble(quantityEdit.EditValue));
            // The discount branch reads isCalculating to skip its question and then clears it, so
            // this flag covers the discount reset to 0 written below.
            isCalculating = true;

            bool isNewLine = lineNo <= 0;
            if (isNewLine)
            {
                // lineCount is a form-level counter. Together with the current tick count it keeps
                // each generated line key distinct.
                lineCount++;
                nextLine++;
                string separator = StringLookup.Get(-374586280);
                // The line key joins the code, customer text, current ticks and counter with the
                // looked-up separator; with lineCount 5, the last segment is "5".
                string lineKey = string.Concat(new string[]
                {
                    codeEdit.Text, separator,
                    customerEdit.Text, separator,
                    DateTime.Now.Ticks.ToString(), separator,
                    lineCount.ToString()
                });

                // An existing status is left alone, so only a row with no status yet is marked
                // new.
                if (status.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, statusField, statusNew);
                }
                gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597164), lineKey);
                gridView.SetRowCellValue(e.RowHandle, lineNoField, nextLine);
            }

            // Every item selection rewrites the descriptive fields, resets the discount and one
            // more numeric column to 0, and resets the price flag and note, on new and existing
            // rows alike.
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), itemName);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), unit);
            gridView.SetRowCellValue(e.RowHandle, qtyField, qty);
            gridView.SetRowCellValue(e.RowHandle, priceField, price);
            gridView.SetRowCellValue(e.RowHandle, discountField, 0);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436580), 0);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), trackFlag);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), group);
            gridView.SetRowCellValue(e.RowHandle, priceFlagField, flagNo);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), itemType);
            gridView.SetRowCellValue(e.RowHandle, noteField, string.Empty);

            // The column locked here for new rows is unlocked again in OnLineValidateRow when the
            // row handle is negative.
            if (isNewLine)
            {
                allowEditColumn.OptionsColumn.AllowEdit = false;
            }

            // Reloads categoryItem for the chosen item id.
            comboLoader.Load(categoryItem, itemId);
        }
        else if (e.Column.FieldName.Equals(noteField))
        {
            try
            {
                // Status is written only for rows that are not new, so a new row is not downgraded
                // to "changed".
                if (!status.Equals(statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, statusField, statusChanged);
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(qtyField))
        {
            // Total is qty × (price − discount% × price), using the absolute quantity. For
            // example, qty 2, price 50 and discount 10 give 2 × (50 − 5) = 90. A quantity of −2
            // gives the same 90.
            try
            {
                price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, priceField));
                qty = Math.Abs(Convert.ToDouble(newValue));
                discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, discountField));
                total = qty * (price - discount / 100 * price);
                gridView.SetRowCellValue(e.RowHandle, totalField, total);

                if (!status.Equals(statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, statusField, statusChanged);
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(priceField))
        {
            try
            {
                // The absolute price is used for the total, but the cell keeps the value as typed.
                // OnLineValidateRow writes back only the quantity.
                price = Math.Abs(Convert.ToDouble(newValue));
                qty = Math.Abs(Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, qtyField)));
                discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, discountField));
                total = qty * (price - discount / 100 * price);
                gridView.SetRowCellValue(e.RowHandle, totalField, total);

                if (!status.Equals(statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, statusField, statusChanged);
                }

                // adjustmentMade is set by OnUnitCellValueChanged before it writes a catalog
                // price, so a price change driven by the unit skips the question. The flag is
                // cleared afterwards either way. The Yes/No answer is stored in the price flag
                // column.
                if (!adjustmentMade)
                {
                    DialogResult answer = System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374805299), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    gridView.SetRowCellValue(e.RowHandle, priceFlagField, answer == DialogResult.Yes ? flagYes : flagNo);
                }
                adjustmentMade = false;
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(discountField))
        {
            try
            {
                price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, priceField));
                qty = Math.Abs(Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, qtyField)));
                // Discount is read as a percentage and made non-negative. With price 80, qty 1 and
                // discount 25, the total is 1 × (80 − 20) = 60.
                discount = Math.Abs(Convert.ToDouble(newValue));
                total = qty * (price - discount / 100 * price);
                gridView.SetRowCellValue(e.RowHandle, totalField, total);

                if (!status.Equals(statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, statusField, statusChanged);
                }

                // isCalculating is true while OnLineCellValueChanged's item branch or
                // OnUnitCellValueChanged is writing values. In that case the question is skipped,
                // and the flag is then reset.
                if (!isCalculating)
                {
                    DialogResult answer = System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374805378), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    gridView.SetRowCellValue(e.RowHandle, priceFlagField, answer == DialogResult.Yes ? flagYes : flagNo);
                }
                isCalculating = false;
            }
            catch (Exception) { }
        }

        // The totals are recalculated now, and isRecalcPending also makes OnGridEnter recalculate
        // once more when focus returns to the grid.
        isRecalcPending = true;
        RecalculateTotals();
    }

    /// <summary>
    /// Reacts only when the focused column is the unit column and the row already has an item id.
    /// It then replaces the price with the catalog amount for the new unit and resets the price
    /// flag to the same value OnLineCellValueChanged uses as its "no" flag.
    /// </summary>
    private void OnUnitCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        double unit_price = 0;
        string txt_productid = string.Empty;
        string txt_unit = string.Empty;
        string txt_fieldname = string.Empty;

        try
        {
            txt_fieldname = gridView.FocusedColumn.FieldName;
            txt_productid = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
        }
        catch (Exception) { }

        if (txt_productid.Equals(string.Empty))
        {
            return;
        }

        if (txt_fieldname.Equals(StringLookup.Get(-374550140)))
        {
            // Both flags are set before the price write, because OnLineCellValueChanged's price
            // and discount branches check them to skip their Yes/No questions.
            adjustmentMade = true;
            isCalculating = true;
            txt_unit = ((Object)e.Value).ToString();

            unit_price = catalog.FetchConvertedAmount(txt_productid, txt_unit
                                      , rateTypeEdit.Text
                                      , Convert.ToDouble(quantityEdit.EditValue));

            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), unit_price);
            gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582079));
            isCalculating = false;
        }
        RecalculateTotals();
    }

    /// <summary>
    /// Runs when a row is committed. The values are read in one try block, so if one read throws,
    /// the reads after it keep their defaults. A row without an item id is marked invalid, but the
    /// quantity clean-up below still runs for it.
    /// </summary>
    private void OnLineValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double tmp_double = 0;
        double tmp_price = 0;
        double tmp_discount = 0;
        double base_qty = 0;

        string txt_trackflag = string.Empty;
        string txt_unit = string.Empty;
        string txt_productid = string.Empty;
        string txt_linekey = string.Empty;

        try
        {
            txt_productid = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
            tmp_double = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
            tmp_price = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
            tmp_discount = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
            txt_trackflag = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
            txt_unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550140)));
            txt_linekey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
        }
        catch (Exception) { }

        if (txt_productid.Equals(string.Empty))
        {
            SendKeys.Send(StringLookup.Get(-374598566));
            e.Valid = false;
        }

        // For rows whose track flag matches the "yes" value, the quantity is cut to a whole number
        // (2.7 becomes 2). While isPrinting is set, the entry editor also opens as a modal dialog
        // with the base quantity.
        if (txt_trackflag.Equals(StringLookup.Get(-374582255)))
        {
            tmp_double = Math.Truncate(tmp_double);

            if (isPrinting)
            {
                // This catalog.FetchScaledValue call takes no rate type. It turns the quantity into a base
                // quantity for the entry editor.
                base_qty = catalog.FetchScaledValue(txt_productid, txt_unit, tmp_double);

                // The line key generated in OnLineCellValueChanged is passed along, which ties the
                // editor's entries to this grid row.
                EntryEditorForm entryEditor = new EntryEditorForm(txt_productid, txt_linekey, null, base_qty, baseKey, ledgerTable);
                entryEditor.ShowDialog();
            }
        }

        // The quantity is stored back as a non-negative value, so −3 becomes 3.
        tmp_double = Math.Abs(tmp_double);

        gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), tmp_double);
        SetColumnFocus(true);

        // A negative handle is the grid's new-item row. This re-enables the column that
        // OnLineCellValueChanged locked for new lines.
        if (e.RowHandle < 0)
            allowEditColumn.OptionsColumn.AllowEdit = true;

        // isPrinting is cleared after each row, and OnLineValidatingEditor rejects item input
        // while it is false, so it has to be set again before the next item is entered.
        isPrinting = false;
    }

    /// <summary>
    /// Validates only the item column editor. Empty input passes unchanged. Other input is refused
    /// unless isPrinting is set, and is then looked up in the catalog. On success the typed text is
    /// replaced by the product id, so the cell stores the id.
    /// </summary>
    private void OnLineValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string txt_fieldname = string.Empty;
        string txt_input = string.Empty;
        string txt_productid = string.Empty;
        string txt_code = string.Empty;
        string txt_productname = string.Empty;
        string txt_unit = string.Empty;
        double txt_price = 0;
        string txt_trackflag = string.Empty;
        string txt_group = string.Empty;
        string txt_itemtype = string.Empty;

        try
        {
            txt_fieldname = gridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }

        if (txt_fieldname.Equals(StringLookup.Get(-374550112)))
        {
            try
            {
                txt_input = ((object)e.Value).ToString().Trim();
            }
            catch (Exception) { }

            if (txt_input.Equals(string.Empty))
            {
                return;
            }

            if (isPrinting == false)
            {
                e.ErrorText = ValueConverter.ScanRequiredMessage;
                e.Valid = false;
                return;
            }

            // The lookup fills the ref variables, using the customer id for the search and
            // updating photoEdit and customerLabel on the way.
            int lookup_result = catalog.LoadRecordDetailsWithOptions(txt_input, photoEdit, customerLabel
                       , ref txt_productid
                       , ref txt_code
                       , ref txt_productname
                       , ref txt_unit
                       , ref txt_price
                       , ref txt_trackflag
                       , customerLookup.EditValue.ToString()
                       , ref txt_group
                       , ValueConverter.SearchScope.Default
                       , true
                       , ref txt_itemtype);

            // Result codes 0 and 1 are both accepted and handled the same way: details are cached
            // in sessionState for the cell-change handler.
            if (lookup_result == 0 || lookup_result == 1)
            {
                sessionState.Store(txt_productid);
                sessionState.Code(txt_code);
                sessionState.ItemName(txt_productname);
                sessionState.Unit(txt_unit);
                sessionState.TrackFlag(txt_trackflag);
                sessionState.Store(txt_price);
                sessionState.Group(txt_group);
                sessionState.ItemType(txt_itemtype);

                if (lookup_result == 0)
                {
                    e.Value = txt_productid;
                    return;
                }

                e.Value = txt_productid;
                return;
            }

            // Any other result counts as not found: the value is cleared and the editor stays
            // invalid with the not-found message.
            SendKeys.Send(StringLookup.Get(-374598566));
            SendKeys.Send(StringLookup.Get(-374598566));
            e.ErrorText = ValueConverter.ItemNotFoundMessage;
            e.Value = null;
            e.Valid = false;
        }
    }

    private void OnLateFeeValidated(object sender, EventArgs e)
    {
        // The late fee is forced to be non-negative, so −5 becomes 5, before totals are
        // recalculated.
        lateFeeEdit.EditValue = Math.Abs(Convert.ToDouble(lateFeeEdit.EditValue));
        RecalculateTotals();
    }

    private void OnReferenceInputValidated(object sender, EventArgs e)
    {
        referenceInput.EditValue = Math.Abs(Convert.ToDouble(referenceInput.EditValue));
        RecalculateTotals();
    }

    /// <summary>
    /// Converts a discount amount into a percentage of discountInput. An amount of 25 on 500 gives
    /// 5. A zero base gives 0 instead of dividing by zero, and an amount of zero or less resets the
    /// percentage to 0.
    /// </summary>
    private void OnDiscountValidated(object sender, EventArgs e)
    {
        discountEdit.EditValue = Math.Abs(Convert.ToDouble(discountEdit.EditValue));
        double edit_discount_validated = Convert.ToDouble(discountEdit.EditValue);
        if (edit_discount_validated > 0)
        {
            double textEdit_sum_total = Convert.ToDouble(discountInput.EditValue);
            double txt_percent = textEdit_sum_total != 0 ? (edit_discount_validated / textEdit_sum_total) * 100 : 0;
            adjustmentEdit.EditValue = txt_percent;
        }
        else
        {
            adjustmentEdit.EditValue = 0m;
        }
        RecalculateTotals();
    }

    /// <summary>
    /// Inverse of OnDiscountValidated: 5 percent of 500 gives an amount of 25, which is rounded
    /// before it is written to discountEdit.
    /// </summary>
    private void OnDiscountPercentValidated(object sender, EventArgs e)
    {
        adjustmentEdit.EditValue = Math.Abs(Convert.ToDouble(adjustmentEdit.EditValue));
        double txt_total_amount = (Convert.ToDouble(adjustmentEdit.EditValue) / 100) * Convert.ToDouble(discountInput.EditValue);
        discountEdit.EditValue = Math.Round(txt_total_amount, AppSettings.UserName);
        RecalculateTotals();
    }

    private void OnNoteTimeStamp(object sender, EventArgs e)
    {
        // Stamps the note with the current date and time in the looked-up format.
        noteEdit.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
    }

    /// <summary>
    /// A ledger check result of 1 blocks closing. Otherwise, in Edit or New mode, the user chooses
    /// Yes, No or Cancel. Yes saves and keeps the form open. Cancel keeps it open. No in New mode
    /// calls SaveRecord(false) and closes. No in Edit mode closes without saving.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        int ledgerCheck = ValidateAgainstLedger();

        if (ledgerCheck == 1)
        {
            e.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            String messageText = string.Format(StringLookup.Get(-374598721)
                                , codeEdit.EditValue);
            DialogResult dialog_show_msg = System.Windows.Forms.MessageBox.Show(messageText,
                                                          AppInfo.Title,
                                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dialog_show_msg == DialogResult.Yes)
            {
                SaveRecords();

                e.Cancel = true;
                return;
            }
            else if (dialog_show_msg == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (dialog_show_msg == DialogResult.No && editMode == ValueConverter.EditMode.New)
            {
                this.SaveRecord(false);
            }
        }

        // The default hint is restored only when the close goes ahead.
        ValueConverter.ShowStatus(ValueConverter.DefaultHint);
    }

    private void OnAccountPickClick(object sender, EventArgs e)
    {
        AccountPicker picker = new AccountPicker();
        int result = picker.PickAccount();

        // A result of 1 means an account was chosen. The customer list is reloaded before the
        // selected id is assigned, and the rate type follows the customer. Any other result clears
        // the customer.
        if (result == 1)
        {
            comboLoader.Load(customerLookup, StringLookup.Get(-374505869));
            customerLookup.EditValue = picker.GetSelectedId();
            rateTypeEdit.EditValue = comboLoader.GetRateType(picker.GetSelectedId());
        }
        else
        {
            customerLookup.EditValue = string.Empty;
        }
    }

    private void OnCustomerLabelClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The due date is the start date plus the day count; 30 days from the start gives a due date
    /// 30 days later.
    /// </summary>
    private void OnDueDaysChanged(object sender, EventArgs e)
    {
        try
        {
            var date_start = dateEdit.DateTime;
            dateEdit2.EditValue = date_start.AddDays((int)daysEdit.Value);
            ReturnToEditMode();
        }
        catch (Exception) { }
    }

    private void OnDueDateChanged(object sender, EventArgs e)
    {
        try
        {
            var calender_duedate = dateEdit2.DateTime.Date;
            var date_start = dateEdit.DateTime;

            // Only the date parts are compared, so the time of day in the start editor does not
            // change the day count.
            daysEdit.Value = (calender_duedate - date_start.Date).Days;
            ReturnToEditMode();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// The remaining balance is interest − amount input − payment, and values of zero or less show
    /// as 0. With 100, 30 and 50 the result is 20; with a payment of 80 it is 0.
    /// </summary>
    private void OnPaymentValidated(object sender, EventArgs e)
    {
        double amount_due = 0; double amount_paid = 0; double amount_input = 0;

        adjustmentEdit2.EditValue = Math.Abs(Convert.ToDouble(adjustmentEdit2.EditValue));
        amount_due = Convert.ToDouble(interestEdit.EditValue);
        amount_paid = Convert.ToDouble(adjustmentEdit2.EditValue);
        amount_input = Convert.ToDouble(amountInput.EditValue);

        if (amount_due - amount_input - amount_paid > 0)
        {
            changeEdit.EditValue = amount_due - amount_input - amount_paid;
        }
        else
        {
            changeEdit.EditValue = 0m;
        }
        UpdateDueDateVisibility();
        ReturnToEditMode();
    }

    private void OnTotalsInputChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Needs a customer first. Otherwise the item search is scoped to the customer id, and a
    /// non-empty result goes into accountEdit and loads its balances.
    /// </summary>
    private void OnItemSearchClick(object sender, EventArgs e)
    {
        if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374805512), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            customerLookup.Focus();
        }
        else
        {
            ItemSearchDialog searchDialog = new ItemSearchDialog(customerLookup.EditValue.ToString(), baseKey);
            string search_return_value = searchDialog.ShowSearch();

            if (!search_return_value.Trim().Equals(string.Empty))
            {
                accountEdit.EditValue = search_return_value;
                LoadBalances(search_return_value);
            }
        }
    }

    private void OnItemPickerClick(object sender, EventArgs e)
    {
        string txt_code = codeEdit.Text.Trim();
        ItemPickerForm pickerForm = new ItemPickerForm(txt_code, baseKey);
        pickerForm.ShowDialog();
        // Disposed explicitly because a form shown with ShowDialog is not disposed when it closes.
        pickerForm.Dispose();
    }

    private void OnPriceValidated(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Runs only when the rate table setting is on. It loads the rate for the chosen rate type and
    /// refreshes billingState and addressSetting through the ref arguments. The second and fourth
    /// text outputs share one discarded variable.
    /// </summary>
    private void OnRateTypeChanged(object sender, EventArgs e)
    {
        if (!AppSettings.UseRateTable)
        {
            return;
        }

        double rate = 0;
        string unused_text = string.Empty;
        comboLoader.Load(rateTypeEdit.Text, ref rate, ref billingState, ref unused_text, ref addressSetting, ref unused_text);
        // Writing the rate into quantityEdit feeds the catalog price calls, which read
        // quantityEdit, and RecalculateRows then reprices the lines.
        quantityEdit.EditValue = rate;
        RecalculateRows();
    }

    private void OnDepositChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnWithholdingChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Fills the rate type, address and term days from the selected customer. A term of 0 falls
    /// back to AppSettings.DefaultTermDays.
    /// </summary>
    private void OnCustomerChanged(object sender, EventArgs e)
    {
        rateTypeEdit.EditValue = comboLoader.GetRateType(customerLookup.EditValue.ToString());
        memoEdit.Text = comboLoader.GetAddress(customerLookup.EditValue.ToString());
        int term_days = comboLoader.GetTermDays(customerLookup.EditValue.ToString());

        if (term_days.Equals(0))
        {
            daysEdit.Value = AppSettings.DefaultTermDays;
        }
        else
        {
            daysEdit.Value = term_days;
        }
        ReturnToEditMode();
    }

    private void OnRateValueChanged(object sender, EventArgs e)
    {
        // A rate of zero or less is reset to 1, so RecalculateRows never runs with such a rate.
        if (Convert.ToDouble(quantityEdit.EditValue) <= 0)
        {
            quantityEdit.EditValue = 1m;
        }
        RecalculateRows();
        ReturnToEditMode();
    }

    private void OnAmountChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnCashReceivedChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnInterestChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnFeeChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Each shortcut is gated on the Enabled state of the button named in its branch. F11 and F12
    /// also mark the key as handled. Keys.Next and Keys.Prior are Page Down and Page Up.
    /// </summary>
    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            SendKeys.Send(StringLookup.Get(-374573042));
        }
        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F9:
            {
                if (printButton.Enabled)
                {
                    OnNewClick(null, null);
                }
                break;
            }
            case System.Windows.Forms.Keys.F11:
            {
                e.Handled = true;
                if (editButton.Enabled)
                {
                    OnRefreshClick(null, null);
                }
                break;
            }
            case System.Windows.Forms.Keys.F12:
            {
                e.Handled = true;
                if (primaryButton.Enabled)
                {
                    OnSaveClick(null, null);
                }
                break;
            }
            case System.Windows.Forms.Keys.P:
            {
                if (e.Control == true)
                {
                    if (removeLineButton.Enabled)
                    {
                        OnItemPickerClick(null, null);
                    }
                }
                break;
            }
            case System.Windows.Forms.Keys.End:
            {
                if (e.Control == true)
                {
                    OnCloseClick(null, null);
                }
                else
                {
                    if (adjustmentEdit.Enabled)
                    {
                        adjustmentEdit.Focus();
                    }
                }
                break;
            }
            case System.Windows.Forms.Keys.F7:
            {
                if (copyButton.Enabled)
                {
                    SaveSelectedRow(null, null);
                }
                break;
            }
            // Page Down moves focus into the grid, or to the due date editor if the grid already
            // has focus.
            case System.Windows.Forms.Keys.Next:
            {
                if (dataGrid.Focused == false)
                {
                    dataGrid.Focus();
                }
                else
                {
                    dateEdit2.Focus();
                }
                break;
            }
            case System.Windows.Forms.Keys.Prior:
            {
                codeEdit.Focus();
                break;
            }
        }
    }

    private void OnLookupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.F3)
        {
            OnItemSearchClick(null, null);
        }
    }

    /// <summary>
    /// Delete removes a line. Every other key is passed to the form's shortcut handler, so the
    /// shortcuts also work from the grid.
    /// </summary>
    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            OnDeleteClick(null, null);
        }
        else
        {
            OnFormKeyDown(sender, e);
        }
    }

    /// <summary>
    /// Each Enter handler from here on shows the status-bar hint for the field it belongs to.
    /// </summary>
    private void OnCodeEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.CodeHint);
    }

    private void OnDateEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.DateHint);
    }

    private void OnCustomerEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.CustomerHint);
    }

    private void OnReferenceEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.ReferenceHint);
    }

    private void OnRateTypeEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.RateTypeHint);
    }

    private void OnRateEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.RateHint);
    }

    private void OnNoteEnter(object sender, EventArgs e)
    {
    }

    private void OnMemoEnter(object sender, EventArgs e)
    {
    }

    private void OnPhotoEnter(object sender, EventArgs e)
    {
    }

    private void OnAccountEnter(object sender, EventArgs e)
    {
    }

    private void OnLabelEnter(object sender, EventArgs e)
    {
    }

    private void OnGridLeave(object sender, EventArgs e)
    {
        // KeyPreview is on only while the grid has focus, so the form sees keystrokes first only
        // there.
        base.KeyPreview = false;
        ValueConverter.ShowStatus(ValueConverter.GridHint);
    }

    private void OnGridEnter(object sender, EventArgs e)
    {
        base.KeyPreview = true;

        // Runs the recalculation that OnLineCellValueChanged deferred, once, and then clears the
        // flag.
        if (isRecalcPending)
        {
            RecalculateTotals();
            isRecalcPending = false;
        }
    }

    private void OnDiscountEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.DiscountHint);
    }

    private void OnDiscountPercentEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.DiscountPercentHint);
    }

    private void OnLateFeeEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.LateFeeHint);
    }

    private void OnInterestEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.InterestHint);
    }

    private void OnAdjustmentEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.AdjustmentHint);
    }

    private void OnChangeEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.ChangeHint);
    }

    private void OnDaysEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.DaysHint);
    }

    private void OnPrintEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.PrintHint);
    }

    private void OnCopyEnter(object sender, EventArgs e)
    {
        // The copy button uses the same hint as the print button.
        ValueConverter.ShowStatus(ValueConverter.PrintHint);
    }
}

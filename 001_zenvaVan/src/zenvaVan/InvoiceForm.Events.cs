/*
 * Event handlers and helpers for an invoice-style form that keep a DevExpress line grid and its
 * header editors in step. Cell validation on the grid looks up an entered code, copies its details
 * into the shared rowInfo and currentRows objects and asks priceCalculator.ConfirmQuantityChange
 * before accepting a code or quantity. HandleInitNewRow sets the showDetailPending flag that
 * ValidateItemCell checks, so a code is only accepted while a new row is being entered. Header
 * editors are forced non-negative and then call RecalculateTotals. Most other edits end in
 * ReturnToDraftState. RecalculateAllLines rewrites every row of the grid's DataTable from the
 * current product, type and quantity.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;

namespace zenvaVan
{
    public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
    {
        #region eventSets

        /// <summary>
        /// Validates the cell being edited, choosing what to do from the focused column's field
        /// name. For the code column it resolves the entered code and fills the row's details,
        /// rejecting it if the lookup fails or the quantity check refuses. For the quantity column
        /// it reruns that check with the new value. For the five computed columns it only raises
        /// isNewRow.
        /// </summary>
        private void ValidateItemCell(object @as, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs by)
        {
            string value = string.Empty;
            int focusedRow = -1;

            string resolvedCode, enteredCode;
            int lookupResult;
            string detailName, detailGroup, detailUnit, detailCategory, detailType, detailText, detailRemark;
            double detailPrice = 0;

            // Each output starts empty because C# requires ref arguments to be definitely
            // assigned. It also means a skipped or failing step leaves empty strings behind rather
            // than stale text.
            resolvedCode = string.Empty;
            enteredCode = string.Empty;
            detailName = string.Empty;
            detailGroup = string.Empty;
            detailUnit = string.Empty;
            detailCategory = string.Empty;
            detailType = string.Empty;
            detailText = string.Empty;
            detailRemark = string.Empty;
            try
            {
                // If reading the focused column throws, value stays empty and none of the branches
                // below match, so the edit is accepted untouched. A failure on a later line leaves
                // value set and validation continues.
                value = ((ColumnView)gridView).FocusedColumn.FieldName;
                focusedRow = ((ColumnView)gridView).GetSelectedRows()[0];


                string pos_code;
                pos_code = ((ColumnView)gridView).GetRowCellValue(focusedRow, StringLookup.alk(-374597339)).ToString();
                string build;
                build = ((ColumnView)gridView).GetRowCellValue(focusedRow, StringLookup.alk(-374550112)).ToString();
                string delcode;
                delcode = ((ColumnView)gridView).GetRowCellValue(focusedRow, StringLookup.alk(-374597164)).ToString();
            }
            catch (Exception)
            {
            }

            // This column key is the one OpenDetailForm and RecalculateAllLines read as the row's
            // code.
            if (value.Equals(StringLookup.alk(-374550112)) == true)
            {
                try
                {
                    // A null cell value throws on ToString. The exception is swallowed,
                    // enteredCode stays empty, and the check below then accepts the cell without a
                    // lookup.
                    enteredCode = by.Value.ToString().Trim();
                }
                catch (Exception)
                {
                }

                // Clearing the code is allowed and skips the lookup entirely.
                if (enteredCode.ToString().Equals(string.Empty) == true)
                {
                    return;
                }

                // showDetailPending is true only after HandleInitNewRow has seen a negative row
                // handle. Typing a code into an existing row is therefore rejected with the szv
                // error text.
                if (showDetailPending == false)
                {
                    by.ErrorText = ValueConverter.szv;
                    by.Valid = false;
                    currentRows.jzh();
                    return;
                }

                // The lookup fills every ref output. Only a result of 0 or 1 counts as found; any
                // other value takes the rejection branch below.
                lookupResult = priceCalculator.LoadRecordDetailsSimple(enteredCode, imageEdit, statusLabel2, ref resolvedCode, ref detailName, ref detailGroup, ref detailUnit, ref detailPrice, ref detailCategory, ref detailType, ref detailText, ref detailRemark);
                if ((lookupResult == 0) || (lookupResult == 1))
                {
                    // The unit and type stored on currentRows through jzl and jzp here are read
                    // back by the argument-less jzl and jzp calls in the check just below, so
                    // these assignments must come first.
                    rowInfo.jzh(resolvedCode);
                    rowInfo.jzj(detailName);
                    rowInfo.jzk(detailGroup);
                    rowInfo.jzl(detailUnit);

                    rowInfo.jzo(detailCategory);
                    rowInfo.jzh(detailPrice);
                    rowInfo.jzp(detailType);

                    currentRows.jzh(resolvedCode);
                    currentRows.jzl(detailUnit);
                    currentRows.jzp(detailType);

                    rowInfo.jzm(detailText);
                    rowInfo.jzn(detailRemark);
                    rowInfo.jzi(enteredCode);

                    // A freshly chosen code is checked with a quantity of 1. A refusal sends a key
                    // string and marks the cell invalid without error text.
                    bool chkHari = priceCalculator.ConfirmQuantityChange(currentRows.waz(), 1, currentRows.jzl(), ((Control)detailComboBox).Text, currentRows.jzp());
                    if (chkHari == false)
                    {
                        SendKeys.Send(StringLookup.alk(-374598566));
                        by.Valid = false;
                        return;
                    }

                    // The cell ends up holding the resolved code, so entered text that differs
                    // from it is replaced by the resolved value.
                    if (lookupResult == 0)
                    {
                        by.Value = resolvedCode;
                    }
                    else
                    {
                        by.Value = resolvedCode;
                    }

                }
                else
                {
                    // Lookup failure sends the key string twice, clears the cell and marks it
                    // invalid with the szq message.
                    SendKeys.Send(StringLookup.alk(-374598566));
                    SendKeys.Send(StringLookup.alk(-374598566));
                    by.ErrorText = ValueConverter.szq;
                    by.Value = null;
                    by.Valid = false;
                    return;
                }
            }

            else if (value.Equals(StringLookup.alk(-374601142)) == true)
            {
                // An empty quantity skips the check and is accepted. Otherwise the new number
                // replaces the 1 used when a code is first entered.
                if (by.Value != null)
                {
                    bool chkHari = priceCalculator.ConfirmQuantityChange(currentRows.waz(), Convert.ToDouble(by.Value), currentRows.jzl(), ((Control)detailComboBox).Text, currentRows.jzp());
                    if (chkHari == false)
                    {
                        SendKeys.Send(StringLookup.alk(-374598566));
                        by.Valid = false;
                        return;
                    }
                }
            }

            else if (value.Equals(StringLookup.alk(-374550213)) == true ||
                value.Equals(StringLookup.alk(-374521268)) == true ||
                value.Equals(StringLookup.alk(-374782358)) == true ||
                value.Equals(StringLookup.alk(-374782342)) == true ||
                value.Equals(StringLookup.alk(-374782390)) == true)
            {
                // These are the same five columns RecalculateAllLines writes for each row. Editing
                // any of them by hand only raises isNewRow.
                isNewRow = true;
            }
        }

        /// <summary>
        /// Runs when the grid starts a new row and maintains the showDetailPending flag that
        /// ValidateItemCell relies on.
        /// </summary>
        private void HandleInitNewRow(object @as, InitNewRowEventArgs by)
        {
            string value = string.Empty;

            value = ((ColumnView)gridView).FocusedColumn.FieldName;

            // A negative handle is the grid's new-item row. The flag is raised once per new row;
            // if the code column is focused at that moment, ApplyColumnFocus(false) is also
            // called.
            if (by.RowHandle < 0)
            {
                if (showDetailPending == false)
                {
                    if (value.Equals(StringLookup.alk(-374550112)) == true)
                    {
                        ApplyColumnFocus(false);
                    }
                    showDetailPending = true;
                }
            }
            else
            {
                // Any real row handle clears the flag, so codes typed afterwards into existing
                // rows fail validation.
                showDetailPending = false;
            }
        }

        private void NormalizePriceEdit(object @as, EventArgs by)
        {
            additionalEdit.EditValue = Math.Abs(Convert.ToDouble(additionalEdit.EditValue));
            RecalculateTotals();
        }

        /// <summary>
        /// Treats amountEdit as a percentage of subtotalEdit and writes the resulting amount into
        /// deductionEdit. RecalculatePercentFromAmount does the reverse.
        /// </summary>
        private void RecalculateAmountFromPercent(object @as, EventArgs by)
        {
            amountEdit.EditValue = Math.Abs(Convert.ToDouble(amountEdit.EditValue));

            // For example, 10 percent of a subtotal of 250 gives 25. That figure is then rounded
            // to AppSettings.UserName decimal places, which Math.Round requires to be between 0
            // and 15.
            double value = Convert.ToDouble(amountEdit.EditValue) / 100 * Convert.ToDouble(subtotalEdit.EditValue);
            deductionEdit.EditValue = Math.Round(value, AppSettings.UserName);
            RecalculateTotals();
        }

        private void NormalizeDiscount(object @as, EventArgs by)
        {
            taxRateEdit.EditValue = Math.Abs(Convert.ToDouble(taxRateEdit.EditValue));
            RecalculateTotals();
            UpdateHintVisibility();
        }

        /// <summary>
        /// Converts the deduction amount back into a percentage of the subtotal and stores it in
        /// amountEdit.
        /// </summary>
        private void RecalculatePercentFromAmount(object @as, EventArgs by)
        {
            deductionEdit.EditValue = Math.Abs(Convert.ToDouble(deductionEdit.EditValue));

            double val = Convert.ToDouble(deductionEdit.EditValue);
            if (val > 0)
            {
                double des = Convert.ToDouble(subtotalEdit.EditValue);

                // For example, a deduction of 25 on a subtotal of 250 gives 10. A zero subtotal
                // yields 0 instead of the infinity that double division would produce.
                double result = des != 0 ? (val / des) * 100 : 0;
                amountEdit.EditValue = result;
            }
            else
            {
                amountEdit.EditValue = 0m;
            }

            RecalculateTotals();
        }

        /// <summary>
        /// Writes the current local time into codeEdit2 using a format string taken from
        /// StringLookup.
        /// </summary>
        private void UpdateTimestamp(object @as, EventArgs by)
        {
            codeEdit2.Text = System.DateTime.Now.ToString(StringLookup.alk(-374598738));
        }
        /// <summary>
        /// Handles the form closing. Closing is cancelled whenever ValidateAllocations returns 1.
        /// In the uii and uih states the user is asked Yes, No or Cancel; only No lets the close go
        /// on, after calling SaveRecord2(false) in the uih state.
        /// </summary>
        private void ConfirmClosing(object @as, FormClosingEventArgs by)
        {
            // This check runs before any prompt, so a result of 1 blocks closing in every state.
            int ResultFormClosing = ValidateAllocations();
            if (ResultFormClosing == 1)
            {
                by.Cancel = true;
                return;
            }

            // In any other state no question is asked and execution falls straight through to
            // ValueConverter.wlx.
            if (currentState == ValueConverter.EditMode.uii || currentState == ValueConverter.EditMode.uih)
            {
                string msg = string.Format(StringLookup.alk(-374598721), codeEdit.EditValue);
                DialogResult dlgrst = MessageBox.Show(msg, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);

                if (dlgrst == DialogResult.Yes)
                {
                    GetDefaultIndex();
                    by.Cancel = true;
                    return;
                }
                else if (dlgrst == DialogResult.Cancel)
                {
                    by.Cancel = true;
                    return;
                }
                else if (dlgrst == DialogResult.No)
                {
                    // In the uii state, No closes without calling SaveRecord2.
                    if (currentState == ValueConverter.EditMode.uih)
                    {
                        SaveRecord2(false);
                    }
                }
            }
            // Reached only when closing is not cancelled.
            ValueConverter.wlx(ValueConverter.taf);
        }

        /// <summary>
        /// Opens the product picker. On acceptance (vye returns 1) it sets the product and derived
        /// type, recalculates every grid line and resets the draft state; otherwise it clears the
        /// product.
        /// </summary>
        private void PickProduct(object @as, EventArgs by)
        {
            ItemPicker picker = new ItemPicker();
            int result = picker.vye();
            if (result == 1)
            {
                // calculator.msv is given the lookup before its EditValue is set to the picked
                // value.
                calculator.msv(categoryLookUp, StringLookup.alk(-374476925));
                categoryLookUp.EditValue = picker.gws();
                typeComboBox.EditValue = calculator.mta(picker.gws());

                RecalculateAllLines();
                ReturnToDraftState();
            }
            else
            {
                // Cancelling the picker empties the product rather than keeping the previous one.
                categoryLookUp.EditValue = string.Empty;
            }
        }
        private void HandleEmptyEvent(object @as, EventArgs by)
        {
        }

        /// <summary>
        /// Derives the due date from the invoice date plus the day count, for example the 1st plus
        /// 30 days gives the 31st.
        /// </summary>
        private void ComputeDueDate(object @as, EventArgs by)
        {
            try
            {
                // An exception here, such as AddDays going past DateTime.MaxValue, is swallowed,
                // and ReturnToDraftState is then skipped as well.
                dueDateEdit.EditValue = dateEdit.DateTime.AddDays((int)daysSpin.Value);
                ReturnToDraftState();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The inverse of ComputeDueDate: sets the day count from the two dates.
        /// </summary>
        private void ComputeDayCount(object @as, EventArgs by)
        {
            try
            {
                // Only the date parts are subtracted, so times of day do not affect the count. A
                // due date before the invoice date gives a negative number.
                TimeSpan span = dueDateEdit.DateTime.Date - dateEdit.DateTime.Date;
                daysSpin.Value = span.Days;
                ReturnToDraftState();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the remaining balance and the overpayment after the paid amount changes. The
        /// paid value is made non-negative first.
        /// </summary>
        private void RecalculateBalance(object @as, System.EventArgs by)
        {
            paidEdit.EditValue = Math.Abs(Convert.ToDouble(paidEdit.EditValue));

            double grandTotal = 0;
            double payAmount = 0;
            double disAmount = 0;

            grandTotal = Convert.ToDouble(totalEdit.EditValue);
            payAmount = Convert.ToDouble(paidEdit.EditValue);
            disAmount = Convert.ToDouble(paidAmountEdit.EditValue);

            // The remaining balance also subtracts previousBalance and pendingAdjustment. For
            // example, total 500, paidAmountEdit 50, paid 300 and previousBalance 100 leave 50.
            // Any result of zero or less is shown as 0.
            if (grandTotal - disAmount - (payAmount + previousBalance + pendingAdjustment) > 0)
            {
                changeEdit.EditValue = grandTotal - disAmount - (payAmount + previousBalance + pendingAdjustment);
            }
            else
            {
                changeEdit.EditValue = 0m;
            }

            // Overpayment compares only against total minus paidAmountEdit and ignores
            // previousBalance and pendingAdjustment. For example, total 500, paidAmountEdit 50 and
            // paid 480 show an overpayment of 30.
            if (payAmount > grandTotal - disAmount)
            {
                overpaidLabel.Visible = true;
                overpaidEdit.Visible = true;
                overpaidEdit.EditValue = payAmount - (grandTotal - disAmount);
            }
            else
            {
                overpaidLabel.Visible = false;
                overpaidEdit.Visible = false;
                overpaidEdit.EditValue = 0;
            }

            UpdateBalanceVisibility();
            ReturnToDraftState();
        }
        /// <summary>
        /// Forces the balance field non-negative and resets the draft state.
        /// </summary>
        private void NormalizeBalance(object @as, EventArgs by)
        {
            changeEdit.EditValue = Math.Abs(Convert.ToDouble(changeEdit.EditValue));
            ReturnToDraftState();
        }
        /// <summary>
        /// Opens the code lookup for the current product. It refuses with a message and refocuses
        /// the product field when no product is set.
        /// </summary>
        private void OpenCodeLookup(object @as, System.EventArgs by)
        {
            if (categoryLookUp.Text.Trim().Equals(string.Empty) == true)
            {
                MessageBox.Show(StringLookup.alk(-374783903), AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
                categoryLookUp.Focus();
                return;
            }

            // The dialog is scoped by the product value and unitCode. vwx returns the chosen code,
            // and blank means nothing was picked.
            CodeLookupForm lookupForm = new CodeLookupForm(Convert.ToString(categoryLookUp.EditValue), unitCode);
            string selectedCode = lookupForm.vwx();
            // Only a non-blank selection replaces accountEdit and reloads the summary fields. A
            // blank one leaves both as they were.
            if (selectedCode.Trim().Equals(string.Empty) == false)
            {
                accountEdit.EditValue = selectedCode;
                LoadSummaryFields(selectedCode);
            }
        }
        /// <summary>
        /// Shows ItemPickerForm modally for the trimmed header code. Nothing is read back, and the
        /// using block disposes the form afterwards.
        /// </summary>
        private void OpenNotes(object @as, EventArgs by)
        {
            string code = codeEdit.Text.Trim();
            using (ItemPickerForm notesForm = new ItemPickerForm(code, unitCode))
            {
                notesForm.ShowDialog();
            }
        }
        private void OnHeaderFieldChanged(object @as, EventArgs by)
        {
            ReturnToDraftState();
        }

        /// <summary>
        /// Loads the rate for the selected type into quantityEdit and recalculates.
        /// </summary>
        private void LoadRateForType(object @as, System.EventArgs by)
        {
            // Does nothing unless AppSettings.bxe is true.
            if (AppSettings.bxe == false)
            {
                return;
            }

            double value = 0;
            string record = string.Empty;
            // Besides the rate, this call overwrites currencyCode3 and bankCaption, the same
            // fields EditLookupFive and EditLookupFour let the user edit by hand.
            calculator.msv(typeComboBox.Text, ref value, ref record, ref currencyCode3, ref bankCaption, ref record);
            quantityEdit.EditValue = value;

            RecalculateAll();
        }
        private void OnSpinChanged(object @as, System.EventArgs by)
        {
            ReturnToDraftState();
        }
        private void OnLineFieldChanged(object @as, System.EventArgs by)
        {
            ReturnToDraftState();
        }

        /// <summary>
        /// When the product changes, it derives the type, memo, optionally the bank, and the day
        /// count from the product. It then recalculates lines if the configured mode asks for that
        /// on change.
        /// </summary>
        private void OnProductChanged(object @as, EventArgs by)
        {
            typeComboBox.EditValue = calculator.mta(Convert.ToString(categoryLookUp.EditValue));
            memoEdit.Text = calculator.mtb(Convert.ToString(categoryLookUp.EditValue));
            if (AppSettings.bxq.Equals(true))
            {
                bankLookUp.EditValue = calculator.mtd(Convert.ToString(categoryLookUp.EditValue));
            }
            // wer returning 0 means the product has no day count of its own, so AppSettings.bup is
            // used instead.
            int prime = calculator.wer(Convert.ToString(categoryLookUp.EditValue));
            if (prime.Equals(0))
            {
                daysSpin.Value = AppSettings.bup;
            }
            else
            {
                daysSpin.Value = prime;
            }

            // In this mode lines are recalculated on change, and only when the product differs
            // from previousProduct. OnProductLeave covers the other mode on leaving the field.
            if (AppSettings.bxh.Equals(StringLookup.alk(-374582375)))
            {
                if (Convert.ToString(categoryLookUp.EditValue).Trim().Equals(previousProduct.Trim()) == false)
                {
                    RecalculateAllLines();
                    previousProduct = Convert.ToString(categoryLookUp.EditValue).Trim();
                }
            }

            ReturnToDraftState();
        }
        /// <summary>
        /// A quantity of zero, negative or empty (converted to 0) is replaced by 1 before
        /// recalculating.
        /// </summary>
        private void ValidateQuantity(object @as, System.EventArgs by)
        {
            if (Convert.ToDouble(quantityEdit.EditValue) <= 0)
            {
                quantityEdit.EditValue = 1m;
            }
            RecalculateAll();
            ReturnToDraftState();
        }
        private void OnReceivedChanged(object @as, System.EventArgs by)
        {
            ReturnToDraftState();
        }
        private void OnNotesChanged(object @as, System.EventArgs by)
        {
            ReturnToDraftState();
        }
        private void OnAmountChanged(object @as, System.EventArgs by)
        {
            ReturnToDraftState();

        }
        private void OnPercentChanged(object @as, EventArgs by)
        {
            ReturnToDraftState();
        }

        /// <summary>
        /// Enter sends a key string through SendKeys. Every key is then offered to ApplyShortcut.
        /// </summary>
        private void HandleKeyDown(object @as, System.Windows.Forms.KeyEventArgs by)
        {
            if (by.KeyCode == Keys.Return)
            {
                SendKeys.Send(StringLookup.alk(-374573042));
            }
            // ApplyShortcut clears this flag only for F11, so only F11 sets Handled, and it sets
            // it to false. Other keys leave Handled unchanged.
            bool hsg = true;
            ApplyShortcut(by.KeyCode, by.Control, ref hsg);
            if (hsg != true)
            {
                by.Handled = hsg;
            }


        }
        /// <summary>
        /// Maps function and navigation keys to form actions. The second argument says whether Ctrl
        /// is held, and the ref flag is cleared only for F11.
        /// </summary>
        private void ApplyShortcut(Keys @as, bool by, ref bool @do)
        {
            // The flag is reset first, so a caller's value never survives.
            @do = true;
            switch (@as)
            {
                // Each action runs only while its button is enabled, so a shortcut cannot trigger
                // something the toolbar has disabled. Handlers are called with null sender and
                // arguments.
                case Keys.F9:
                    if (discardButton.Enabled == true)
                    {
                        OnReturnToDraftClick(null, null);
                    }
                    break;

                case Keys.F11:
                    @do = false;
                    if (addRowButton.Enabled == true)
                    {
                        RefreshAll(null, null);
                    }
                    break;

                case Keys.F12:
                    if (primaryActionButton.Enabled == true)
                    {
                        OnSaveClick(null, null);
                    }
                    break;

                // Ctrl+P opens notes; P without Ctrl does nothing here.
                case Keys.P:
                    if (by == true && editLineButton.Enabled == true)
                    {
                        OpenNotes(null, null);
                    }
                    break;
                // Ctrl+End closes the form; End alone runs OnSaveClick2 when attachButton is
                // enabled.
                case Keys.End:
                    if (by == true)
                    {
                        OnCloseClick(null, null); break;
                    }
                    else if (attachButton.Enabled == true)
                    {
                        OnSaveClick2(null, null);
                    }
                    break;
                // Keys.Next is Page Down, which toggles focus between the item grid and
                // bankLookUp.
                case Keys.Next:
                    if (itemsGrid.Focused == false)
                    {
                        itemsGrid.Focus();
                    }
                    else
                    {
                        bankLookUp.Focus();
                    }
                    break;
                // Keys.Prior is Page Up, which always returns focus to codeEdit.
                case Keys.Prior:
                    codeEdit.Focus();
                    break;

                case Keys.F2:
                    if (editButton.Enabled == true)
                    {
                        OnExitClick(null, null);
                    }
                    break;
                case Keys.F7:
                    if (importButton.Enabled == true)
                    {
                        OnEditRowClick2(null, null);
                    }
                    break;
                default:
                    @do = true;
                    break;
            }
        }

        /// <summary>
        /// F3 in the attached control opens the code lookup, which still requires a product to be
        /// set.
        /// </summary>
        private void HandleLookupKey(object @as, KeyEventArgs by)
        {
            if (by.KeyCode == Keys.F3)
            {
                OpenCodeLookup(null, null);
            }
        }
        /// <summary>
        /// Delete removes the row. Any other key is passed to HandleKeyDown so the form shortcuts
        /// keep working from this control.
        /// </summary>
        private void HandleDeleteKey(object @as, KeyEventArgs by)
        {
            if (by.KeyCode == Keys.Delete)
            {
                OnDeleteRowClick(null, null);
            }
            else
            {
                HandleKeyDown(@as, by);
            }
        }

        /// <summary>
        /// Each of the following handlers passes one ValueConverter field, or an empty string, to
        /// ValueConverter.wlx.
        /// </summary>
        private void NavigateToCustomers(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.taj);
        }
        private void NavigateToProducts(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tak);
        }
        private void NavigateToSuppliers(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tal);
        }
        private void NavigateToInvoices(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbm);
        }
        private void NavigateToPayments(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tan);
        }
        private void NavigateToReceipts(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tao);
        }
        private void NavigateToLedger(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tap);
            // Turning KeyPreview off means key events go to the focused control without the form
            // seeing them first. OnFormActivated and EnableKeyPreview turn it back on.
            this.KeyPreview = false;
        }
        private void EnableKeyPreview(object @as, EventArgs by)
        {
            this.KeyPreview = true;
        }
        private void NavigateToReports(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.taq);
        }
        private void NavigateToStock(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tar);
        }
        private void NavigateToOrders(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tas);
        }
        private void NavigateToSettings(object @as, EventArgs by)
        {
            // Here KeyPreview is turned off before the wlx call rather than after it.
            this.KeyPreview = false;
            ValueConverter.wlx(ValueConverter.tax);
        }
        private void NavigateToAccounts(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbd);
        }
        private void NavigateToBanks(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbe);
        }
        private void NavigateToTaxes(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbf);
        }
        private void NavigateToCurrencies(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbg);
        }

        private void NavigateToUnits(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbi);
        }
        private void NavigateToBranches(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbl);
        }
        private void NavigateToStaff(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbh);
        }
        private void NavigateToHomeScreen(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbn);
        }
        private void NavigateToMainMenu(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbn);
        }
        private void NavigateToStartPage(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbn);
        }
        private void NavigateToDashboard(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbn);
        }
        private void NavigateToOverview(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbn);
        }
        /// <summary>
        /// These handlers pass an empty string to wlx rather than a ValueConverter field.
        /// </summary>
        private void ClearNavigationOne(object @as, EventArgs by)
        {
            ValueConverter.wlx(string.Empty);
        }
        private void ClearNavigationTwo(object @as, EventArgs by)
        {
            ValueConverter.wlx(string.Empty);
        }
        private void ClearNavigationThree(object @as, EventArgs by)
        {
            ValueConverter.wlx(string.Empty);
        }
        private void ClearNavigationFour(object @as, EventArgs by)
        {
            ValueConverter.wlx(string.Empty);
        }
        private void ClearNavigationFive(object @as, EventArgs by)
        {
            ValueConverter.wlx(string.Empty);
        }

        private void NavigateToAccountDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbd);
        }

        private void NavigateToBankDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbi);
        }
        private void NavigateToTaxDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbj);
        }
        private void NavigateToCurrencyDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbk);
        }
        private void NavigateToUnitDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbl);
        }
        private void NavigateToBranchDetails(object @as, EventArgs by)
        {
            ValueConverter.wlx(ValueConverter.tbl);
        }

        /// <summary>
        /// Each EditLookup handler shows ValueInputDialog with a prompt and the field's current
        /// value. Only when gvd returns 1 is the field replaced by vya and the draft state reset;
        /// cancelling keeps the old value.
        /// </summary>
        private void EditLookupOne(object @as, EventArgs by)
        {
            ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374783934), dateCaption);
            int result = dialog.gvd();
            if (result == 1)
            {
                dateCaption = dialog.vya();
                ReturnToDraftState();
            }
        }
        private void EditLookupTwo(object @as, EventArgs by)
        {
            ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767692), numberCaption);
            int result = dialog.gvd();
            if (result == 1)
            {
                numberCaption = dialog.vya();
                ReturnToDraftState();
            }
        }
        private void EditLookupThree(object @as, EventArgs by)
        {
            ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767639), customerCaption);
            int result = dialog.gvd();
            if (result == 1)
            {
                customerCaption = dialog.vya();
                ReturnToDraftState();
            }
        }
        private void EditLookupFour(object @as, EventArgs by)
        {
            // bankCaption can also be overwritten by LoadRateForType when AppSettings.bxe is true.
            ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767655), bankCaption);
            int result = dialog.gvd();
            if (result == 1)
            {
                bankCaption = dialog.vya();
                ReturnToDraftState();
            }
        }
        private void EditLookupFive(object @as, EventArgs by)
        {
            // currencyCode3 is likewise overwritten by LoadRateForType.
            ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767858), currencyCode3);
            int result = dialog.gvd();
            if (result == 1)
            {
                currencyCode3 = dialog.vya();

                ReturnToDraftState();
            }
        }

        /// <summary>
        /// Any grid row change refreshes the totals.
        /// </summary>
        private void OnRowChanged(object @as, RowObjectEventArgs by)
        {
            RecalculateTotals();
        }
        /// <summary>
        /// NoAction stops the grid from showing its own error message or throwing when a row fails
        /// validation.
        /// </summary>
        private void HandleInvalidRow(object @as, InvalidRowExceptionEventArgs by)
        {
            by.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
        /// <summary>
        /// Page Down here jumps straight to the due date.
        /// </summary>
        private void FocusDueDateOnNext(object @as, KeyEventArgs by)
        {
            if (by.KeyCode == Keys.Next)
            {
                dueDateEdit.Focus();
            }
        }

        /// <summary>
        /// Restores KeyPreview, which some navigation handlers turn off, and consumes the
        /// cellChangeDone flag.
        /// </summary>
        private void OnFormActivated(object @as, EventArgs by)
        {
            this.KeyPreview = true;

            // The flag is cleared after use, so totals are recalculated once per pending change
            // rather than on every activation.
            if (cellChangeDone == true)
            {
                RecalculateTotals();
                cellChangeDone = false;
            }
        }

        /// <summary>
        /// Same pattern as PickProduct but for bankLookUp. Acceptance (wit returns 1) does not
        /// recalculate lines, and cancelling empties the field.
        /// </summary>
        private void PickCustomer(object @as, EventArgs by)
        {
            CustomerPicker picker = new CustomerPicker();
            int result = picker.wit();
            if (result == 1)
            {
                // The lookup is passed to calculator.msv before its value is set.
                calculator.msv(bankLookUp, StringLookup.alk(-374476902));
                bankLookUp.EditValue = picker.qak();

                ReturnToDraftState();
            }
            else
            {
                bankLookUp.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Copies the selected bankLookUp value into ids, which SaveRecord later passes to
        /// DetailsDialog and writes back to bankLookUp.
        /// </summary>
        private void OnCustomerSelected(object @as, EventArgs by)
        {
            ids = bankLookUp.EditValue.ToString();
            RecalculateFromSource();
            ReturnToDraftState();
        }


        private void OnTabPageChanged(object @as, TabPageChangedEventArgs by)
        {
            ApplyTabColumnVisibility();
        }


        /// <summary>
        /// Opens DetailsDialog preloaded with the current header fields and, if accepted, copies
        /// every field back and recalculates.
        /// </summary>
        private void SaveRecord(object @as, EventArgs by)
        {
            DetailsDialog dialog = new DetailsDialog();

            // Runs first so the dialog is filled with up-to-date discount values.
            RecalculateDiscounts();

            dialog.uef(amountCaption);
            dialog.ueb(ids);
            dialog.uec(dateText);
            dialog.ued(currencyCode2);
            dialog.uee(branchCode);

            dialog.ueb(firstAmount);
            dialog.uec(idx);
            dialog.ued(thirdAmount);
            dialog.uee(fourthAmount);

            // wnu returns 1 when the dialog is accepted. Any other result leaves all fields as
            // they were.
            int result = dialog.wnu();
            if (result == 1)
            {
                amountCaption = dialog.uef();

                ids = dialog.wns();
                dateText = dialog.uec();
                currencyCode2 = dialog.ued();
                branchCode = dialog.uee();

                firstAmount = dialog.wnt();
                idx = dialog.wnv();
                thirdAmount = dialog.wnx();
                fourthAmount = dialog.wny();

                bankLookUp.EditValue = ids;

                RecalculateFromSource();
                ReturnToDraftState();

            }
            // The key string is sent whether or not the dialog was accepted.
            SendKeys.Send(StringLookup.alk(-374573042));
        }

        /// <summary>
        /// Reruns the percent-to-amount conversion. Passing nulls is harmless because that handler
        /// ignores its arguments.
        /// </summary>
        private void RefreshPercent(object @as, EventArgs by)
        {
            RecalculateAmountFromPercent(null, null);
        }
        /// <summary>
        /// Lets the user change includeSurcharge and accountKey through FilterDialog, then
        /// recalculates totals when wff returns 1.
        /// </summary>
        private void EditHeaderSettings(object @as, EventArgs by)
        {
            FilterDialog dialog = new FilterDialog();

            dialog.obg(includeSurcharge);
            dialog.obg(accountKey);

            int result = dialog.wff();
            if (result == 1)
            {
                includeSurcharge = dialog.wfg();
                accountKey = dialog.wfh();

                RecalculateTotals();
                ReturnToDraftState();
            }
        }
        /// <summary>
        /// Opens DetailForm modally for the code of the first selected row.
        /// </summary>
        private void OpenDetailForm(object @as, EventArgs by)
        {
            int focusedRow = -1;
            string pos_code = string.Empty;

            // With no selection, or an empty code cell, an exception leaves pos_code empty and the
            // method returns without opening anything.
            try
            {
                focusedRow = ((ColumnView)gridView).GetSelectedRows()[0];
                pos_code = ((ColumnView)gridView).GetRowCellValue(focusedRow, StringLookup.alk(-374550112)).ToString();
            }
            catch (Exception)
            {
            }

            if (pos_code.Equals(string.Empty) == true)
            {
                return;
            }

            DetailForm detailForm = new DetailForm(pos_code);
            detailForm.ShowDialog();
        }
        private void OnRefreshRequested(object @as, EventArgs by)
        {
            RecalculateAllLines();
        }

        #endregion

        #region _functions

        /// <summary>
        /// Recomputes every grid line for the current product, type and quantity, writing the
        /// results into the bound DataTable and then refreshing totals.
        /// </summary>
        private void RecalculateAllLines()
        {
            // In this mode the user must confirm first. Answering No returns before any row or
            // total is touched.
            if (AppSettings.bxh.Equals(StringLookup.alk(-374586809)))
            {
                DialogResult psx = MessageBox.Show(StringLookup.alk(-374767774), AppInfo.ezh, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (psx == DialogResult.No)
                {
                    return;
                }
            }

            // A grid with no data source returns here, and RecalculateTotals is then not called.
            DataTable dt = (DataTable)itemsGrid.DataSource;
            if (dt == null)
            {
                return;
            }

            double value = 0;
            string pos_code = string.Empty;
            string value_ = string.Empty;

            double grandTotal = 0;
            double des_a = 0;
            double des_b = 0;
            double des_c = 0;
            double des_t = 0;

            string jns = string.Empty;
            string itm = string.Empty;
            string buy = string.Empty;
            string tmp1 = string.Empty;
            string tmp2 = string.Empty;
            string ktg = string.Empty;

            // A header-level call with an empty row code yields jns and a set of starting
            // deduction values for the product. jns decides which of the two branches below runs.
            calculator.msv(Convert.ToString(categoryLookUp.EditValue), pos_code, out jns, out des_a, out des_b, out des_c, out des_t);
            // In this branch amountEdit takes the header-level des_a. In the other branch
            // amountEdit is zeroed and each row starts from its own values.
            if (jns.Equals(StringLookup.alk(-374801649)))
            {
                amountEdit.EditValue = 0m;
                amountEdit.EditValue = (decimal)des_a;

                // Each row's code, buy value, quantity-like value and current value are read
                // before they are replaced.
                foreach (DataRow dr in dt.Rows)
                {
                    pos_code = ValueConverter.wmh(dr[StringLookup.alk(-374550112)]);
                    buy = ValueConverter.wmh(dr[StringLookup.alk(-374550140)]);

                    grandTotal = ValueConverter.wmi(dr[StringLookup.alk(-374601142)]);
                    value = ValueConverter.wmi(dr[StringLookup.alk(-374550213)]);

                    // The per-row msv call takes these by ref and builds on them. Resetting to
                    // zero keeps the header values, or the previous row's values, from carrying
                    // into this row.
                    des_a = 0;
                    des_b = 0;
                    des_c = 0;
                    des_t = 0;

                    priceCalculator.LoadRecordParts(pos_code, buy, out tmp1, out tmp2, out ktg, out itm);
                    // The new line value comes from the row's code and buy value, the header
                    // product and type text, and quantityEdit.
                    value = priceCalculator.FetchRoundedAmount(pos_code, Convert.ToString(categoryLookUp.EditValue), buy, grandTotal, typeComboBox.Text, Convert.ToDouble(quantityEdit.EditValue));

                    // The four deduction values are worked out for this row, using the selected
                    // date and the new line value.
                    calculator.msv(pos_code, buy, ReadSelectedDate(), value, ref des_a, ref des_b, ref des_c, ref des_t);

                    // tca combines the row's quantity-like value, the new value and the four
                    // deductions into the figure stored in the row's result column.
                    double result = ValueConverter.tca(grandTotal, value, des_a, des_b, des_c, des_t);

                    value_ = ValueConverter.wmh(dr[StringLookup.alk(-374597339)]);

                    // Every row whose status is not one particular value is set to another fixed
                    // status, so a recalculated row is marked unless it already holds the first
                    // one.
                    if (value_.Equals(StringLookup.alk(-374597890)) == false)
                    {
                        dr[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
                    }


                    // Writing to the DataRow updates the grid through its binding. These five
                    // columns are the ones whose manual edits ValidateItemCell flags.
                    dr[StringLookup.alk(-374550213)] = value;

                    dr[StringLookup.alk(-374521268)] = des_a;
                    dr[StringLookup.alk(-374782358)] = des_b;
                    dr[StringLookup.alk(-374782342)] = des_c;
                    dr[StringLookup.alk(-374782390)] = des_t;

                    dr[StringLookup.alk(-374600381)] = result;
                }
            }
            else
            {
                amountEdit.EditValue = 0m;

                foreach (DataRow dr in dt.Rows)
                {
                    buy = ValueConverter.wmh(dr[StringLookup.alk(-374550140)]);
                    pos_code = ValueConverter.wmh(dr[StringLookup.alk(-374550112)]);

                    grandTotal = ValueConverter.wmi(dr[StringLookup.alk(-374601142)]);
                    value = ValueConverter.wmi(dr[StringLookup.alk(-374550213)]);

                    priceCalculator.LoadRecordParts(pos_code, buy, out tmp1, out tmp2, out ktg, out itm);
                    value = priceCalculator.FetchRoundedAmount(pos_code, Convert.ToString(categoryLookUp.EditValue), buy, grandTotal, typeComboBox.Text, Convert.ToDouble(quantityEdit.EditValue));

                    // Here the product-and-code lookup runs per row, so each row's ref values
                    // start from its own header lookup rather than from zero.
                    calculator.msv(Convert.ToString(categoryLookUp.EditValue), pos_code, out jns, out des_a, out des_b, out des_c, out des_t);
                    calculator.msv(pos_code, buy, ReadSelectedDate(), value, ref des_a, ref des_b, ref des_c, ref des_t);

                    double result = ValueConverter.tca(grandTotal, value, des_a, des_b, des_c, des_t);

                    value_ = ValueConverter.wmh(dr[StringLookup.alk(-374597339)]);

                    if (value_.Equals(StringLookup.alk(-374597890)) == false)
                    {
                        dr[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
                    }


                    dr[StringLookup.alk(-374550213)] = value;

                    dr[StringLookup.alk(-374521268)] = des_a;
                    dr[StringLookup.alk(-374782358)] = des_b;
                    dr[StringLookup.alk(-374782342)] = des_c;
                    dr[StringLookup.alk(-374782390)] = des_t;

                    dr[StringLookup.alk(-374600381)] = result;


                }
            }
            // Totals are refreshed once, after all rows have been rewritten.
            RecalculateTotals();
        }

        /// <summary>
        /// In the confirm-first mode, lines are recalculated when the product field loses focus,
        /// and only if the product differs from previousProduct.
        /// </summary>
        private void OnProductLeave(object @as, EventArgs by)
        {
            if (AppSettings.bxh.Equals(StringLookup.alk(-374586809)))
            {
                if (Convert.ToString(categoryLookUp.EditValue).Trim().Equals(previousProduct.Trim()) == false)
                {
                    RecalculateAllLines();
                    // previousProduct is updated even if the user declined in RecalculateAllLines.
                    // Leaving the field again with the same product then does not ask a second
                    // time.
                    previousProduct = Convert.ToString(categoryLookUp.EditValue).Trim();
                }
            }
        }

        #endregion
    }
}

/*
 * Handles the payment-save dialog, row editing and grid cell input for the invoice form.
 * OnSaveClick2 works out the remaining balance and loads a BookingRecord with the form's payment
 * fields and pending state. It then runs the dialog and, on result 2, copies the values back and
 * changes the form mode. ApplyRecord does the same copy-back and then saves directly.
 * OnEditRowClick2 passes the selected grid row to an ItemRecord editor and writes the edited
 * values back. Several handlers call ReturnToDraftState so that any change marks the form as
 * modified.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace zenvaVan;
public sealed partial class InvoiceForm : XtraForm
{
    private void OnSaveClick2(object sender, EventArgs e)
    {
        double balance = 0;
        balance = Convert.ToDouble(totalEdit.EditValue) - Convert.ToDouble(paidAmountEdit.EditValue);
        // Only a positive remaining balance continues. For example, total 100 and paid 60 give 40
        // and proceed. Paid 100 or more gives 0 or less, so an information message is shown and no
        // record is created.
        if (balance <= 0)
        {
            MessageBox.Show(StringLookup.Get(-374767995), AppInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The record is filled from the form's current fields and cached pending, currency, period
        // and caption values before Execute, so the dialog starts from what the form holds.
        BookingRecord record = new BookingRecord();
        record.SetUnitCode(unitCode);
        record.SetPaid(Convert.ToDouble(paidEdit.EditValue));
        record.SetChange(Convert.ToDouble(changeEdit.EditValue));
        record.SetPreviousBalance(previousBalance);
        record.SetPendingAdjustment(pendingAdjustment);
        record.SetBalanceDue(balance);

        record.SetPendingCode(pendingCode);
        record.SetPendingStatus(pendingStatus);
        record.SetCategoryTag(categoryTag);
        record.SetPendingReference(pendingReference);
        record.SetPeriodCode(periodCode);
        record.SetCurrencyCode(currencyCode3);
        record.SetDiscountCaption(discountCaption);
        record.SetBankCaption(bankCaption);
        // A failure reading or converting the category lookup value is swallowed, and the record's
        // category is then left unset.
        try
        {
            record.SetCategory(Convert.ToString(categoryLookUp.EditValue));
        }
        catch (Exception)
        {
        }

        record.SetOwner(this);
        record.SetDate(dateEdit.DateTime);
        record.SetDueDate(dueDateEdit.DateTime);
        // Result codes handled below: 1 leaves the form unchanged, 2 copies the record's values
        // back, and 3 goes to OnReturnToDraftClick. Any other value does nothing.
        int iflag = record.Execute();

        if (iflag == 1)
        {
            return;
        }
        if (iflag == 2)
        {
            paidEdit.EditValue = record.GetPaid();
            changeEdit.EditValue = record.GetChange();
            previousBalance = record.GetPreviousBalance();
            pendingAdjustment = record.GetPendingAdjustment();

            // This runs after paidEdit and changeEdit are reassigned, so it sums the new values.
            // For example, paid 50, change 5, previous balance 20 and adjustment -3 give 72.
            grandTotal = Convert.ToDouble(paidEdit.EditValue) + Convert.ToDouble(changeEdit.EditValue) + previousBalance + pendingAdjustment;

            pendingCode = record.GetPendingCode();
            pendingStatus = record.GetPendingStatus();
            categoryTag = record.GetCategoryTag();
            pendingReference = record.GetPendingReference();
            currencyCode3 = record.GetCurrencyCode();
            periodCode = record.GetPeriodCode();
            discountCaption = record.GetDiscountCaption();
            bankCaption = record.GetBankCaption();

            categoryLookUp.EditValue = record.GetCategory();

            dueDateEdit.DateTime = record.GetDueDate();

            // The mode is switched only after all fields are copied back, so ApplyFormMode sees
            // the updated values.
            currentState = ValueConverter.EditMode.RetrieveAfterSave;
            ApplyFormMode();
            return;
        }
        if (iflag == 3)
        {
            // Null sender and arguments are passed because the handler is called directly rather
            // than from a control event.
            OnReturnToDraftClick(null, null);
        }
    }

    /// <summary>
    /// Repeats the copy-back of OnSaveClick2's result-2 branch from the given record. It then marks
    /// the form as changed and returns whatever SaveRecord(true) returns.
    /// </summary>
    public int ApplyRecord(BookingRecord f, bool savePosInside)
    {
        paidEdit.EditValue = f.GetPaid();
        changeEdit.EditValue = f.GetChange();
        previousBalance = f.GetPreviousBalance();
        pendingAdjustment = f.GetPendingAdjustment();
        grandTotal = Convert.ToDouble(paidEdit.EditValue) + Convert.ToDouble(changeEdit.EditValue) + previousBalance + pendingAdjustment;
        pendingCode = f.GetPendingCode();
        pendingStatus = f.GetPendingStatus();
        categoryTag = f.GetCategoryTag();
        pendingReference = f.GetPendingReference();
        periodCode = f.GetPeriodCode();
        currencyCode3 = f.GetCurrencyCode();
        discountCaption = f.GetDiscountCaption();
        bankCaption = f.GetBankCaption();
        dueDateEdit.DateTime = f.GetDueDate();

        categoryLookUp.EditValue = f.GetCategory();

        // The form is marked as changed before saving, and the wait indicator is opened before
        // SaveRecord and closed after it.
        ReturnToDraftState();
        ValueConverter.BeginWait();
        int result = SaveRecord(true);
        ValueConverter.EndWait();
        return result;
    }

    private void UpdateHintVisibility()
    {
        // The credit field, its hint label and the delete-payment button appear only when the tax
        // rate is above zero.
        if (Convert.ToDouble(taxRateEdit.EditValue) > 0)
        {
            creditEdit.Visible = true;
            hintLabel.Visible = true;
            deletePaymentButton.Visible = true;
        }
        else
        {
            creditEdit.Visible = false;
            hintLabel.Visible = false;
            deletePaymentButton.Visible = false;
        }

        // The button stays disabled once hintText holds any non-whitespace text. A blank or
        // whitespace-only value re-enables it.
        if (!hintText.Trim().Equals(string.Empty))
        {
            deletePaymentButton.Enabled = false;
        }
        else
        {
            deletePaymentButton.Enabled = true;
        }
    }

    private void FillHintFromSequence(object sender, EventArgs e)
    {
        // A reference is fetched only when none is set, so an existing value is never replaced.
        // The new value is shown in creditEdit and the form is marked as changed.
        if (hintText.Trim().Equals(string.Empty))
        {
            hintText = secondaryDefinition.GetNextReference();
            creditEdit.Text = hintText;
            ReturnToDraftState();
        }
    }

    private void OnValueChanged(object sender, EventArgs e)
    {
        // A shared handler: any control wired to it marks the form as changed.
        ReturnToDraftState();
    }

    private void OnGridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // disable right click options
        e.Allow = false;
    }

    private void OnFilterClick(object sender, EventArgs e)
    {
        // The dialog is prefilled with the current remarkCaption. Only a result of 1 stores the
        // entered value and marks the form as changed; otherwise the caption is kept.
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374768083), remarkCaption);
        int result = dialog.ShowInput();
        if (result == 1)
        {
            remarkCaption = dialog.GetValue();
            ReturnToDraftState();
        }
    }

    private void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            // memoEdit stretches to the form width minus its left edge, the left panel width and a
            // 10-pixel margin. For example, width 1000, left 200 and panel 150 give 640. Any
            // layout exception is ignored.
            memoEdit.Width = this.Width - memoEdit.Left - leftPanel.Width - 10;
            memoLabel2.Width = bottomPanel.Width - memoLabel2.Left - 5;
        }
        catch (Exception)
        {
        }
    }

    private void OnEditRowClick2(object sender, EventArgs e)
    {
        ItemRecord item;
        int rowhandle = -1;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string message = string.Empty;
        string unitName = string.Empty;
        string batchCode = string.Empty;
        string remark = string.Empty;
        double quantity = 0;
        double adjustment = 0;
        double cost = 0;
        double total = 0;
        double price = 0;
        double discount = 0;
        double tax = 0;
        double extraCharge = 0;

        try
        {
            // With no row selected, the index throws. The exception is caught and itemCode stays
            // empty, which the check below reports. If a read fails partway, itemCode is cleared
            // so the editor is not opened with incomplete values.
            rowhandle = gridView.GetSelectedRows()[0];
            // This cell uses ToString, so a null item code throws and the catch clears itemCode.
            // The later reads use Convert.ToString, which turns null into an empty string instead.
            itemCode = gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374550112)).ToString();
            itemName = Convert.ToString(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374597164)));
            unitName = Convert.ToString(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374572288)));
            batchCode = Convert.ToString(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374602098)));
            remark = Convert.ToString(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374550140)));
            quantity = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374601142)));
            price = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374521268)));
            discount = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374782358)));
            tax = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374782342)));
            extraCharge = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374782390)));
            cost = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374550213)));
            total = ValueConverter.ToDouble(gridView.GetRowCellValue(rowhandle, StringLookup.Get(-374600381)));
        }
        catch (Exception)
        {
            itemCode = string.Empty;
        }

        if (itemCode.Equals(string.Empty))
        {
            message = string.Format(StringLookup.Get(-374805956));
            MessageBox.Show(message, AppInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The editor receives the form's edit and delete permissions and unit code along with the
        // row's values. The category is passed only when the lookup has a value.
        item = new ItemRecord(itemName, itemCode);
        item.SetAllowEditing(allowEditing);
        item.SetAllowDeleting(allowDeleting);
        item.SetUnitCode(unitCode);
        item.SetBatchCode(batchCode);
        item.SetUnitName(unitName);
        item.SetType(typeComboBox.EditValue.ToString());
        item.SetDefaultQuantity(Convert.ToDouble(quantityEdit.EditValue));
        if (categoryLookUp.EditValue != null)
            item.SetCategory(Convert.ToString(categoryLookUp.EditValue));
        item.SetRemark(remark);
        item.SetQuantity(quantity);
        item.SetPrice(price);
        item.SetDiscount(discount);
        item.SetTax(tax);
        item.SetExtraCharge(extraCharge);
        // adjustment is never read from the grid, so it is always 0 here.
        item.SetAdjustment(adjustment);
        item.SetCost(cost);
        item.SetTotal(total);

        ValueConverter.FilterResult result = item.Execute();
        // Only a Success result writes back, and only the remark and numeric columns are updated.
        // Code, name, unit and batch stay as they were. RefreshData then redraws the view.
        if (result == ValueConverter.FilterResult.Success)
        {
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374550140), item.GetRemark());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374601142), item.GetQuantity());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374521268), item.GetPrice());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374782358), item.GetDiscount());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374782342), item.GetTax());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374782390), item.GetExtraCharge());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374550213), item.GetCost());
            gridView.SetRowCellValue(rowhandle, StringLookup.Get(-374600381), item.GetTotal());
            gridView.RefreshData();
        }
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        // When the access check fails the handler returns without any further action, and
        // LaunchTarget is not called.
        bool allowed = accessController.HasAccess(StringLookup.Get(-374768017), PermissionChecker.AccessLevel.Read, true);
        if (!allowed)
        {
            return;
        }
        TextLoader.LaunchTarget(false);
    }

    private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        // In DevExpress, negative handles belong to the new-item row and group rows. The amount
        // column is editable only there and is locked for ordinary data rows.
        if (e.FocusedRowHandle < 0)
        {
            amountColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        amountColumn.OptionsColumn.AllowEdit = false;
    }

    private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string strColumnName = e.Column.FieldName;
        double cqty, ndiff;

        int rowhandle = e.RowHandle;
        object editValue = e.CellValue;
        // Empty cells are skipped, whether they are null or DBNull.
        if (editValue == null) return;
        if (editValue == System.DBNull.Value) return;

        // Quantity must be positive. A value of 0 or less is replaced by its absolute value, with
        // 0 becoming 1. For example, -3 becomes 3 and 0 becomes 1. The corrected value is written
        // back to the cell.
        if (strColumnName.Equals(StringLookup.Get(-374601142)))
        {
            cqty = 0;
            cqty = Convert.ToDouble(editValue);
            if (cqty <= 0)
            {
                cqty = Math.Abs(cqty);
                if (cqty == 0)
                {
                    cqty = 1;
                }
                gridView.SetRowCellValue(rowhandle, strColumnName, cqty);
                return;
            }
        }
        else if (strColumnName.Equals(StringLookup.Get(-374550213)) ||
            strColumnName.Equals(StringLookup.Get(-374521268)) || strColumnName.Equals(StringLookup.Get(-374782358)) ||
            strColumnName.Equals(StringLookup.Get(-374782342)) || strColumnName.Equals(StringLookup.Get(-374782390)))
        {
            ndiff = 0;
            ndiff = Convert.ToDouble(editValue);
            // For cost, price, discount, tax and the extra charge, only a negative value is
            // replaced by its absolute value, so -2.5 becomes 2.5 and 0 is kept. isNewRow is
            // cleared only in this case.
            if (ndiff < 0)
            {
                ndiff = Math.Abs(ndiff);
                isNewRow = false;
                gridView.SetRowCellValue(rowhandle, strColumnName, ndiff);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on an explicit dispose, and base.Dispose always
        // runs afterwards.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}

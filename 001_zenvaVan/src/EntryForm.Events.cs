/*
 * Handles the events of a grid-based entry form. Row and cell events keep quantity, price and
 * amount non-negative, look items up through the ledger and reprice rows when the unit changes.
 * Header editors recompute percentage, amount and balance fields, and most leave handlers only
 * call ReturnToEditMode. Within this file, isInitialized is set to true only by PrepareNewRow for
 * the new-item row, and ValidateGridRow reads and then clears it, so the credit dialog follows
 * that path. InsertRecord fetches one row through database commands and appends it to sourceRows
 * under a generated key. Many menu handlers only push a status text, and some also switch
 * KeyPreview off until activation or EnableKeyPreview turns it back on.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reads the row's cells into locals, makes the numbers non-negative and writes them back. Any
    /// exception while reading is swallowed and the defaults stay: zero for numbers and empty for
    /// strings. A row whose reads fail is therefore handled like a row with no item code. Marking
    /// the row invalid does not stop the method, which still normalises and writes the values.
    /// </summary>
    private void ValidateGridRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        double quantity = 0;
        double price = 0;
        double amount = 0;
        string itemCode;
        double balance = 0;
        string rowType = string.Empty;
        string unit = string.Empty;
        itemCode = string.Empty;
        string lineKey = string.Empty;
        try
        {
            quantity = ToDoubleOrZero(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
            price = ToDoubleOrZero(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
            amount = ToDoubleOrZero(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
            rowType = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
            itemCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
            unit = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550140)));
            lineKey = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
        }
        catch (System.Exception)
        {
        }
        // Convert.ToString returns an empty string for null and DBNull, so an empty item cell
        // lands here just as a failed read does.
        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
        }
        // For this row type the quantity is floored before the balance is computed. For example,
        // 2.7 becomes 2 and -2.3 becomes -3, which the Abs step below then writes back as 3.
        if (rowType.Equals(StringLookup.Get(-374582255)))
        {
            quantity = System.Math.Floor(quantity);
            // True only after PrepareNewRow has flagged the new-item row. Because the flag is
            // cleared at the end of this method, a second validation of the same row skips the
            // dialog.
            if (this.isInitialized)
            {
                balance = this.ledger.Calculate(itemCode, unit, quantity);
                // The ledger balance for this item, unit and whole-number quantity goes into a
                // modal dialog, along with the form's reference, module code and existing rows.
                // The dialog is disposed as soon as it closes.
                CreditDialog dialog = new CreditDialog(itemCode, lineKey, null, this.originalReference, balance, this.moduleCode, this.existingRows);
                dialog.SetStatus(this.statusCombo.Text);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        // Negative entries are stored as their magnitude: -5, -12.5 and -62.5 are written back as
        // 5, 12.5 and 62.5. A zero stays zero here, while ClampCellValue raises a zero quantity to
        // 1 when an editor opens.
        quantity = System.Math.Abs(quantity);
        price = System.Math.Abs(price);
        amount = System.Math.Abs(amount);
        this.gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), quantity);
        this.gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), price);
        this.gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), amount);
        this.SetColumnFocus(true);
        // A negative handle is the new-item row, so the editable column is reopened for the next
        // entry. UpdateEditPermission applies the same rule when focus moves.
        if (e.RowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        // Clearing the flag here pairs with PrepareNewRow, which sets it only when it is false.
        this.isInitialized = false;
    }
    private static double ToDoubleOrZero(object value)
    {
        return (value == null || value == System.DBNull.Value) ? 0 : System.Convert.ToDouble(value);
    }
    private void AbsoluteAmountEdited(object sender, System.EventArgs e)
    {
        // Replaces the value with its magnitude before totals are recomputed, so -40 becomes 40. A
        // null value converts to 0.
        this.branchEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(this.branchEdit.EditValue));
        this.RecalculateTotals();
    }
    private void RecalculatePercentAmount(object sender, System.EventArgs e)
    {
        // Percent to amount: amount = percent / 100 × base, after the percent is made
        // non-negative. For example, 15 % of a base of 200 gives 30, which is rounded into
        // projectEdit before totals are recomputed. RecalculatePercentFromAmount is the reverse
        // path.
        double num = System.Math.Abs(System.Convert.ToDouble(this.chargeEdit.EditValue));
        this.chargeEdit.EditValue = num;
        // Reads back the non-negative percent stored on the line above.
        double num2 = System.Convert.ToDouble(this.chargeEdit.EditValue) / 100 * System.Convert.ToDouble(this.unitEdit.EditValue);
        this.projectEdit.EditValue = System.Math.Round(num2, AppSettings.UserName);
        this.RecalculateTotals();
    }
    private void AbsoluteRateEdited(object sender, System.EventArgs e)
    {
        // Like AbsoluteAmountEdited, but for remarksEdit: the magnitude is kept and totals are
        // recomputed.
        this.remarksEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(this.remarksEdit.EditValue));
        this.RecalculateTotals();
    }
    /// <summary>
    /// This is the inverse of RecalculatePercentAmount: percent = amount / base × 100. For example
    /// 10 of 200 gives 5 %. A zero base gives a zero percentage.
    /// </summary>
    private void RecalculatePercentFromAmount(object sender, System.EventArgs e)
    {
        this.projectEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(this.projectEdit.EditValue));
        double num = System.Convert.ToDouble(this.projectEdit.EditValue);
        // An amount of zero skips the division and clears the percentage. Because of the Abs step
        // above, a negative amount cannot reach this point.
        if (num > 0)
        {
            double num2 = System.Convert.ToDouble(this.unitEdit.EditValue);
            double num3 = num2 != 0 ? num / num2 * 100.0 : 0;
            this.chargeEdit.EditValue = num3;
        }
        else
        {
            this.chargeEdit.EditValue = 0m;
        }
        this.RecalculateTotals();
    }
    private void StampCurrentTime(object sender, System.EventArgs e)
    {
        // Overwrites the field with the current local time, formatted with the looked-up pattern.
        this.referenceEdit2.Text = System.DateTime.Now.ToString(StringLookup.Get(-374598738));
    }
    private void ConfirmFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // A result of 1 vetoes the close before any prompt is shown.
        int num = this.CheckConflicts();
        if (num == 1)
        {
            e.Cancel = true;
            return;
        }
        // In Edit or New mode the user answers a Yes/No/Cancel prompt built around the reference.
        // Yes saves but still cancels the close, so the form stays open. Cancel keeps the form
        // open. No in New mode calls SaveRecord(false) and lets the close go ahead, while No in
        // Edit mode closes without saving.
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
        {
            string text = string.Format(StringLookup.Get(-374598721), this.referenceEdit.EditValue);
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                this.Save();
                e.Cancel = true;
                return;
            }
            if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (dialogResult == System.Windows.Forms.DialogResult.No && this.editMode == ValueConverter.EditMode.New)
            {
                this.SaveRecord(false);
            }
        }
        // Every cancelling branch returns early, so this closed status is shown only when the form
        // really closes.
        ValueConverter.ShowStatus(ValueConverter.ClosedStatusText);
    }
    private void SelectItemFromPicker(object sender, System.EventArgs e)
    {
        AccountPicker picker = new AccountPicker();
        // A result of 1 means a selection was made. The lookup's list is refilled before its value
        // and the type text are set from the chosen code. Any other result clears the lookup.
        int num = picker.ShowPicker();
        if (num == 1)
        {
            this.lookupLoader.Fill(this.accountLookup, StringLookup.Get(-374505869));
            this.accountLookup.EditValue = picker.SelectedCode();
            this.typeCombo.EditValue = this.lookupLoader.GetName(picker.SelectedCode());
        }
        else
        {
            this.accountLookup.EditValue = string.Empty;
        }
    }
    private void UpdateRemainingBalance(object sender, System.EventArgs e)
    {
        // Balance = taxEdit − ownerEdit, floored at zero, after ownerEdit is made non-negative.
        // For example, 100 and 30 give 70, while 100 and 130 give 0.
        this.ownerEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(this.ownerEdit.EditValue));
        double num = 0;
        double num2 = 0;
        num = System.Convert.ToDouble(this.taxEdit.EditValue);
        num2 = System.Convert.ToDouble(this.ownerEdit.EditValue);
        if (num - num2 > 0)
        {
            this.amountEdit.EditValue = num - num2;
        }
        else
        {
            this.amountEdit.EditValue = 0;
        }
        this.ReturnToEditMode();
    }
    private void RefreshOnSummaryEdit(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void OpenNoteDialog(object sender, System.EventArgs e)
    {
        // Opens a modal picker with the trimmed reference and the module code. Ctrl+P in
        // HandleGridShortcuts also reaches this method.
        string text = this.referenceEdit.Text.Trim();
        ItemPickerForm form = new ItemPickerForm(text, this.moduleCode);
        form.ShowDialog();
        form.Dispose();
    }
    private void RefreshOnNoteLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void ParseItemTextAndFill(object sender, System.EventArgs e)
    {
        // Does nothing unless AppSettings.AutoFillFromText is set.
        if (!AppSettings.AutoFillFromText)
        {
            return;
        }
        double num = 0;
        string text = string.Empty;
        // Fill writes a number, projectCode and costCentre by reference from the type text. The
        // same local receives two outputs and is not used after the call. EditLookupFifth and
        // EditLookupFourth edit those same two fields by hand.
        this.lookupLoader.Fill(this.typeCombo.Text, ref num, ref this.projectCode, ref text, ref this.costCentre, ref text);
        this.periodEdit.EditValue = num;
        this.RecalculateRows();
    }
    private void RefreshOnQuantityLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void RefreshOnPriceLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void LoadItemCodeAndText(object sender, System.EventArgs e)
    {
        // Name and description both come from lookupLoader for the current account code; a null
        // code converts to an empty string.
        this.typeCombo.EditValue = this.lookupLoader.GetName(System.Convert.ToString(this.accountLookup.EditValue));
        this.notesEdit.Text = this.lookupLoader.GetDescription(System.Convert.ToString(this.accountLookup.EditValue));
        this.ReturnToEditMode();
    }
    private void EnsureMinimumQuantity(object sender, System.EventArgs e)
    {
        // A period of zero or below is reset to 1, not to its magnitude, so -2 becomes 1. Rows are
        // then recalculated with the new period.
        if (System.Convert.ToDouble(this.periodEdit.EditValue) <= 0)
        {
            this.periodEdit.EditValue = 1m;
        }
        this.RecalculateRows();
        this.ReturnToEditMode();
    }
    private void RefreshOnDiscountLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void RefreshOnTaxLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void RefreshOnTotalLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void RefreshOnFooterLeave(object sender, System.EventArgs e)
    {
        this.ReturnToEditMode();
    }
    private void HandleGridShortcuts(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Return is not a case in the switch below. After the keystroke is sent, it falls to the
        // default branch and returns.
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374573042));
        }
        // Each function key calls a button handler with null arguments, but only while its button
        // is enabled. F11 and F12 are marked handled even when the button is disabled, while F9 is
        // not. F10 is a no-op.
        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F9:
                if (this.cancelButton.Enabled)
                {
                    this.HandleNewClick(null, null);
                    return;
                }
                break;
            case System.Windows.Forms.Keys.F11:
                e.Handled = true;
                if (this.nextButton.Enabled)
                {
                    this.HandleRefreshClick(null, null);
                    return;
                }
                break;
            case System.Windows.Forms.Keys.F12:
                e.Handled = true;
                if (this.editButton.Enabled)
                {
                    this.HandleSaveClick(null, null);
                    return;
                }
                break;
            case System.Windows.Forms.Keys.P:
                if (e.Control && this.saveButton.Enabled)
                {
                    this.OpenNoteDialog(null, null);
                    return;
                }
                break;
            case System.Windows.Forms.Keys.F10:
                break;
            // Ctrl+End closes the form. A plain End jumps to chargeEdit when that editor is
            // enabled.
            case System.Windows.Forms.Keys.End:
                if (e.Control)
                {
                    this.HandleCloseClick(null, null);
                    return;
                }
                if (this.chargeEdit.Enabled)
                {
                    this.chargeEdit.Focus();
                    return;
                }
                break;
            // Page Down first moves into the grid; from inside the grid it moves on to
            // detailsEdit. Page Up always returns to referenceEdit.
            case System.Windows.Forms.Keys.Next:
                if (!this.grid.Focused)
                {
                    this.grid.Focus();
                    return;
                }
                this.detailsEdit.Focus();
                break;
            case System.Windows.Forms.Keys.Prior:
                this.referenceEdit.Focus();
                return;
            default:
                return;
        }
    }
    private void ResizeNoteBox(object sender, System.EventArgs e)
    {
        try
        {
            // The note box takes the width left beside the detail panel, with a 10-pixel margin.
            // For example, 1000 − 120 − 300 − 10 gives 570. Any exception is ignored and the old
            // width is kept.
            this.notesEdit.Width = base.Width - this.notesEdit.Left - this.detailPanel.Width - 10;
        }
        catch (System.Exception)
        {
        }
    }
    private void HandleDeleteKey(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Delete goes to the delete button's handler. Every other key falls through to the shared
        // grid shortcuts.
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            this.HandleDeleteClick(null, null);
            return;
        }
        this.HandleGridShortcuts(sender, e);
    }
    /// <summary>
    /// Each RunCommand handler shows one fixed status text, and several share a text: StatusText21
    /// serves commands 19 to 23, StatusText19 serves 17, 28 and 29, StatusText11 serves 12 and 24,
    /// and StatusText16 serves 16 and 25. The ClearCommand handlers below reset the status to
    /// empty.
    /// </summary>
    private void RunCommand01(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText01);
    }
    private void RunCommand02(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText02);
    }
    private void RunCommand03(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText03);
    }
    private void RunCommand04(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText20);
    }
    private void RunCommand05(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText04);
    }
    private void RunCommand06(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText05);
    }
    private void RunCommand07WithKeyPreviewOff(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText06);
        // With KeyPreview off, the form no longer sees keys before the focused control.
        // EnableKeyPreview and RefreshOnActivate turn it back on.
        base.KeyPreview = false;
    }
    private void EnableKeyPreview(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
    }
    private void RunCommand08(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText07);
    }
    private void RunCommand09(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText08);
    }
    private void RunCommand10(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText09);
    }
    private void RunCommand11WithKeyPreviewOff(object sender, System.EventArgs e)
    {
        // Same effect as RunCommand07WithKeyPreviewOff, with the two steps in the opposite order.
        base.KeyPreview = false;
        ValueConverter.ShowStatus(ValueConverter.StatusText10);
    }
    private void RunCommand12(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText11);
    }
    private void RunCommand13(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText12);
    }
    private void RunCommand14(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText13);
    }
    private void RunCommand15(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText14);
    }
    private void RunCommand16(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText16);
    }
    private void RunCommand17(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText19);
    }
    private void RunCommand18(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText15);
    }
    private void RunCommand19(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText21);
    }
    private void RunCommand20(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText21);
    }
    private void RunCommand21(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText21);
    }
    private void RunCommand22(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText21);
    }
    private void RunCommand23(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText21);
    }
    private void ClearCommand01(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearCommand02(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearCommand03(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearCommand04(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearCommand05(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void RunCommand24(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText11);
    }
    private void RunCommand25(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText16);
    }
    private void RunCommand26(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText17);
    }
    private void RunCommand27(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText18);
    }
    private void RunCommand28(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText19);
    }
    private void RunCommand29(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(ValueConverter.StatusText19);
    }
    private void EditLookupFirst(object sender, System.EventArgs e)
    {
        // Each EditLookup handler opens an input dialog seeded with the current value of one
        // field. A result of 1 stores the entered value and returns to edit mode; any other result
        // leaves the field unchanged.
        ValueInputDialog dialog = new ValueInputDialog("Teretana ulaz", this.ownerName);
        int num = dialog.ShowInput();
        if (num == 1)
        {
            this.ownerName = dialog.Value();
            this.ReturnToEditMode();
        }
    }
    private void EditLookupSecond(object sender, System.EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog("Športni klub", this.ownerCode);
        int num = dialog.ShowInput();
        if (num == 1)
        {
            this.ownerCode = dialog.Value();
            this.ReturnToEditMode();
        }
    }
    private void EditLookupThird(object sender, System.EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog("Raèun za pošto", this.branchCode);
        int num = dialog.ShowInput();
        if (num == 1)
        {
            this.branchCode = dialog.Value();
            this.ReturnToEditMode();
        }
    }
    private void EditLookupFourth(object sender, System.EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog("Raèun za prevoznika", this.costCentre);
        int num = dialog.ShowInput();
        if (num == 1)
        {
            this.costCentre = dialog.Value();
            this.ReturnToEditMode();
        }
    }
    private void EditLookupFifth(object sender, System.EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog("Legat raèun", this.projectCode);
        int num = dialog.ShowInput();
        if (num == 1)
        {
            this.projectCode = dialog.Value();
            this.ReturnToEditMode();
        }
    }
    private void SaveDetailRow(object sender, System.EventArgs e)
    {
        double num = System.Convert.ToDouble(this.amountEdit.EditValue);
        // The account must be non-empty and the amount above zero before the detail editor opens.
        // Each failure shows a message and returns, and only the account check moves the focus.
        if (this.accountLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825194), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            this.accountLookup.Focus();
            return;
        }
        if (num <= 0)
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825099), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        DetailEditor editor;
        // The first call starts an empty editor. Later calls pass back the rows kept from the
        // previous result, so changes build up across calls.
        if (this.adjustmentRows == null)
        {
            editor = new DetailEditor(this.editMode, this.moduleCode);
        }
        else
        {
            editor = new DetailEditor(this.adjustmentRows, StringLookup.Get(-374825290), this.editMode, this.moduleCode);
        }
        editor.SetNote(this.noteEdit.EditValue.ToString().Trim());
        // SetValue is called twice: first with the account code string, then with the amount as a
        // double.
        editor.SetValue(this.accountLookup.EditValue.ToString());
        editor.SetType(this.typeCombo.Text);
        editor.SetValue(System.Convert.ToDouble(this.amountEdit.EditValue));
        editor.SetReference(this.referenceEdit.Text.Trim());
        int num2 = editor.ShowEditor();
        // Result 1 keeps the edited rows. Result 3 also keeps them, unlocks the lookup button and
        // the account, period and type editors, and resets depositAmount to 0. Any other result
        // leaves adjustmentRows as it was.
        switch (num2)
        {
            case 1:
                this.adjustmentRows = editor.ResultRows();
                this.ReturnToEditMode();
                return;
            case 3:
                this.adjustmentRows = editor.ResultRows();
                this.ReturnToEditMode();
                this.lookupButton.Enabled = true;
                this.accountLookup.Properties.ReadOnly = false;
                this.periodEdit.Properties.ReadOnly = false;
                this.typeCombo.Properties.ReadOnly = false;
                this.depositAmount = 0;
                return;
            default:
                return;
        }
    }
    private void PrepareNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string text = string.Empty;
        text = this.gridView.FocusedColumn.FieldName;
        // On the new-item row the first event flags the row and, if the item-code column has
        // focus, calls SetColumnFocus(false); later events do nothing until the flag is cleared.
        // Any existing row clears the flag.
        if (e.RowHandle < 0)
        {
            if (!this.isInitialized)
            {
                if (text.Equals(StringLookup.Get(-374550112)))
                {
                    this.SetColumnFocus(false);
                }
                this.isInitialized = true;
                return;
            }
        }
        else
        {
            this.isInitialized = false;
        }
    }
    private void ValidateEditorValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string code;
        string text;
        int result;
        string fieldName = string.Empty;
        double price = 0;
        code = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string group = string.Empty;
        string taxCode = string.Empty;
        text = string.Empty;
        string barcode = string.Empty;
        string extra = string.Empty;
        try
        {
            // If reading the focused column throws, fieldName stays empty and the value is
            // accepted unchecked.
            fieldName = this.gridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        // Only the item-code column is validated. An empty or unreadable value is accepted as it
        // is.
        if (fieldName.Equals(StringLookup.Get(-374550112)))
        {
            try
            {
                text = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }
            if (text.ToString().Equals(string.Empty))
            {
                return;
            }
            // The ledger searches all scopes for the typed text, also given the current account
            // code. It returns the code, name, unit, group, price, tax code and other details by
            // reference.
            result = this.ledger.Calculate(text, this.photoEdit, this.headerLabel, ref code, ref name, ref unit, ref group, ref price, ref taxCode, this.accountLookup.EditValue.ToString(), ref barcode, ValueConverter.SearchScope.All, true, ref extra);
            // Results 0 and 1 are handled the same way. The details are copied into entryDefaults
            // and the typed text in the cell is replaced by the matched code.
            if (result == 0 || result == 1)
            {
                this.entryDefaults.SetValue(code);
                this.entryDefaults.SetName(name);
                this.entryDefaults.SetUnit(unit);
                this.entryDefaults.SetGroup(group);
                this.entryDefaults.SetTax(taxCode);
                this.entryDefaults.SetValue(price);
                this.entryDefaults.SetExtra(barcode);
                this.entryDefaults.SetNote(extra);
                if (result == 0)
                {
                    e.Value = code;
                    return;
                }
                e.Value = code;
                return;
            }
            else
            {
                // For any other result, two keystrokes are sent, the not-found message is shown,
                // and the value is cleared and rejected.
                System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
                System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
                e.ErrorText = ValueConverter.NotFoundMessage;
                e.Value = null;
                e.Valid = false;
            }
        }
    }
    private void FocusNextOnKey(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Page Down from this control moves focus to detailsEdit; every other key is left alone.
        if (e.KeyCode == System.Windows.Forms.Keys.Next)
        {
            this.detailsEdit.Focus();
        }
    }
    private void RecalculateOnCellChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string text = string.Empty;
        string unit = string.Empty;
        string text2 = string.Empty;
        double price = 0;
        try
        {
            text = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
            text2 = this.gridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        // Rows without an item code are not repriced, and that includes a row whose read failed.
        if (text.Equals(string.Empty))
        {
            return;
        }
        // The changed cell must be the focused unit cell itself, so a price written by code while
        // the unit column has focus is not taken for a unit.
        if (text2.Equals(StringLookup.Get(-374550140)) && e.Column.FieldName.Equals(text2))
        {
            unit = e.Value.ToString();
            // The new price comes from the ledger using the item, the chosen unit, the type text
            // and the period, and is written into the price cell.
            price = this.ledger.Calculate(text, unit, this.typeCombo.Text, System.Convert.ToDouble(this.periodEdit.EditValue));
            this.gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), price);
        }
    }
    private void RefreshOnActivate(object sender, System.EventArgs e)
    {
        // Activation turns KeyPreview back on after commands that switched it off. If isBusy is
        // set, it also recomputes the totals once and clears the flag.
        base.KeyPreview = true;
        if (this.isBusy)
        {
            this.RecalculateTotals();
            this.isBusy = false;
        }
    }
    private void RecalculateOnRowObject(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        this.RecalculateTotals();
    }
    private void RecalculateOnEvent(object sender, System.EventArgs e)
    {
        // Reuses the percent-to-amount calculation, with null arguments.
        this.RecalculatePercentAmount(null, null);
    }
    private void EditRememberedOptions(object sender, System.EventArgs e)
    {
        // The dialog starts with the current isLocked and unitCode, and SetEditable(false) is
        // called on it. On result 1 both values are copied back and totals are recomputed.
        FilterDialog dialog = new FilterDialog();
        dialog.SetOption(this.isLocked);
        dialog.SetOption(this.unitCode);
        dialog.SetEditable(false);
        int num = dialog.ShowFilter();
        if (num == 1)
        {
            this.isLocked = dialog.GetLocked();
            this.unitCode = dialog.GetUnitCode();
            this.RecalculateTotals();
            this.ReturnToEditMode();
        }
    }
    private void SuppressSpinFirst(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        // Marking spin events as handled stops the editors' spin buttons and wheel from changing
        // the value. The three handlers below do the same.
        e.Handled = true;
    }
    private void SuppressSpinSecond(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void SuppressSpinThird(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void SuppressSpinFourth(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void DisablePopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Suppresses the grid's context menu.
        e.Allow = false;
    }
    private void CreateDocumentIfEmpty(object sender, System.EventArgs e)
    {
        // The cast assumes the grid is bound to a DataTable. The action is refused for a posted
        // document or when the grid already holds rows.
        DataTable dataTable = (DataTable)this.grid.DataSource;
        if (this.currentView == ValueConverter.DocumentState.Posted)
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825331), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        if (dataTable.Rows.Count > 0)
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825375), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        RefreshableForm form = new RefreshableForm();
        int num = form.ShowSelection();
        // A result of 1 fills the note and the account from the selection; otherwise nothing
        // changes.
        if (num == 1)
        {
            this.noteEdit.EditValue = form.SelectedNote();
            this.accountLookup.EditValue = form.SelectedAccount();
        }
    }
    private void LookupByText(object sender, System.EventArgs e)
    {
        // An empty note text stops the method with a message before the dialog opens.
        if (this.noteEdit.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825571), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        ExportDialog dialog = new ExportDialog(this.noteEdit.Text, this.moduleCode);
        int num = dialog.ShowExport();
        if (num == 1)
        {
            // The dialog's first and second values become InsertRecord's source and code
            // arguments.
            this.InsertRecord(dialog.FirstValue(), dialog.SecondValue());
        }
    }
    private void InsertRecord(string source, string code)
    {
        DataRow dataRow;
        DataTable dataTable;
        int rowIndex;
        string[] array;
        int num;
        string key = string.Empty;
        num = 0;
        // A code already present in sourceRows stops the insert with a message, so the same code
        // is never added twice.
        int num2 = ValueConverter.FindRowIndex(this.sourceRows, StringLookup.Get(-374807838), code);
        if (num2 > -1)
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374825530), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        this.database.Execute(StringLookup.Get(-374825727));
        this.database.Execute(StringLookup.Get(-374525785), code);
        dataTable = null;
        // Two commands run first, the second one with the code; then a query fills dataTable. A
        // positive return value ends the method before totals are recomputed.
        int num3 = this.database.Execute(StringLookup.Get(-374597992), ref dataTable);
        if (num3 > 0)
        {
            return;
        }
        if (dataTable != null)
        {
            rowIndex = 0;
            // maxLineNumber increases on every insert and becomes the last part of the key. The
            // new row's line number is the highest existing one plus 1, so rows numbered up to 4
            // give 5.
            this.maxLineNumber++;
            num = ValueConverter.GetMaxLineNumber(this.sourceRows);
            array = new string[]
            {
                this.referenceEdit.Text, StringLookup.Get(-374586280),
                this.categoryEdit.Text, StringLookup.Get(-374586280),
                DateTime.Now.Ticks.ToString(), StringLookup.Get(-374586280),
                this.maxLineNumber.ToString()
            };
            // Key = reference, category, current ticks and maxLineNumber, joined with the
            // looked-up separator. The ticks and the counter keep keys distinct between inserts.
            key = string.Concat(array);
            num++;
            // Only the first fetched row is used. Its values are copied through ToText and
            // ToNumber, while quantity and one other column start at 0.
            string groupCode = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374572288)]);
            dataRow = this.sourceRows.NewRow();
            dataRow[StringLookup.Get(-374597164)] = key;
            dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597890);
            dataRow[StringLookup.Get(-374521051)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374521051)]);
            dataRow[StringLookup.Get(-374572288)] = groupCode;
            dataRow[StringLookup.Get(-374597320)] = num;
            dataRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374550112)]);
            dataRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374602098)]);
            dataRow[StringLookup.Get(-374601142)] = 0;
            dataRow[StringLookup.Get(-374550140)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374550140)]);
            dataRow[StringLookup.Get(-374550213)] = ValueConverter.ToNumber(dataTable.Rows[rowIndex][StringLookup.Get(-374550213)]);
            dataRow[StringLookup.Get(-374521268)] = ValueConverter.ToNumber(dataTable.Rows[rowIndex][StringLookup.Get(-374521268)]);
            dataRow[StringLookup.Get(-374600381)] = 0;
            dataRow[StringLookup.Get(-374436580)] = ValueConverter.ToNumber(dataTable.Rows[rowIndex][StringLookup.Get(-374436580)]);
            dataRow[StringLookup.Get(-374802553)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374802553)]);
            // The column used in the duplicate check at the top is filled from a different column
            // of the fetched row.
            dataRow[StringLookup.Get(-374807838)] = ValueConverter.ToText(dataTable.Rows[rowIndex][StringLookup.Get(-374600823)]);
            this.sourceRows.Rows.Add(dataRow);
        }
        this.RecalculateTotals();
        dataTable = null;
    }
    private void SaveAndRefresh(object sender, System.EventArgs e)
    {
        // The new-row state is updated before the form returns to edit mode.
        this.UpdateNewRowState();
        this.ReturnToEditMode();
    }
    private void UpdateEditPermission(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        // Only the new-item row (negative handle) allows editing of this column; focusing any
        // existing row locks it.
        if (e.FocusedRowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        this.editableColumn.OptionsColumn.AllowEdit = false;
    }
    /// <summary>
    /// Runs when an editor is requested for a cell and fixes the stored value, not the editor. A
    /// quantity of zero or below becomes its magnitude, with zero raised to 1, so -3 becomes 3 and
    /// 0 becomes 1. A negative price or amount becomes its magnitude, and zero is kept. Null and
    /// DBNull cells are skipped.
    /// </summary>
    private void ClampCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == System.DBNull.Value)
        {
            return;
        }
        double num;
        if (fieldName.Equals(StringLookup.Get(-374601142)))
        {
            num = 0;
            num = System.Convert.ToDouble(cellValue);
            if (num <= 0)
            {
                num = System.Math.Abs(num);
                if (num == 0)
                {
                    num = 1;
                }
                this.gridView.SetRowCellValue(rowHandle, fieldName, num);
                return;
            }
        }
        else if (fieldName.Equals(StringLookup.Get(-374550213)) || fieldName.Equals(StringLookup.Get(-374521268)))
        {
            num = 0;
            num = System.Convert.ToDouble(cellValue);
            if (num < 0)
            {
                num = System.Math.Abs(num);
                this.gridView.SetRowCellValue(rowHandle, fieldName, num);
            }
        }
    }
    protected override void Dispose(bool disposing)
    {
        // The designer components are disposed only when disposing is true, that is when called
        // through Dispose() rather than from the finaliser; the base class runs in both cases.
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
}

/*
 * Handles the grid, editor, spin, combo, button, key and menu events of a DevExpress editing form
 * and ties them to the form's shared state. Price and discount editors force their values to be
 * non-negative and then call RecalculateTotals, while many plain field changes only call
 * ReturnToEditMode. Dialog handlers copy form fields into a modal dialog, read its result code,
 * and write values back only on 1 (SaveItemLine also acts on 3). Item lines are built in
 * itemsTable from dataGateway results, and one kind of item also copies its component rows into
 * detailTable, linked by the parent line key. The handlers share hasChanges, refreshPending, ram,
 * customerCode and the default codes with the rest of the class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace zenvaVan.AraclarUI;
public sealed partial class GridEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region Grid Event
    /// <summary>
    /// Checks values typed into the grid's item column, the field compared against
    /// StringLookup.alk(-374550112). Edits in any other column return without a check. The ref
    /// outputs of itemMatcher.LoadRecordDetailsSimple are stored in calculationState only when it
    /// returns 0 or 1.
    /// </summary>
    private void ValidateItemValue(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string rowindex = string.Empty;
        string artName = string.Empty;
        try
        {
            // FocusedColumn can fail to give a field name when no column is focused. The empty
            // catch then leaves rowindex empty, the comparison below fails, and the value passes
            // without any check.
            rowindex = gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {

        }
        if (rowindex.Equals(StringLookup.alk(-374550112)))
        {
            try
            {
                // A null e.Value throws here, and the catch leaves artName empty. The next check
                // treats that as nothing to validate, so the editor keeps the value as valid.
                artName = e.Value.ToString().Trim();
            }
            catch (Exception)
            {

            }

            if (artName.ToString().Equals(string.Empty))
                return;
            // hasChanges is set to true by HandleInitNewRow when the new-item row starts. While it
            // is false the item column cannot take a value, and the edit is refused with the
            // ValueConverter.szv text.
            if (!hasChanges)
            {
                e.ErrorText = ValueConverter.szv;
                e.Valid = false;
                return;


            }
            // The ref outputs start empty or zero, so any output the matcher leaves untouched
            // still passes a defined value to calculationState.
            int res = -1;
            double sood = 0;
            string grp = string.Empty, pgrp = string.Empty, spgrp = string.Empty, artn = string.Empty, un = string.Empty;
            string sn = string.Empty;
            string pic = string.Empty, pif = string.Empty;
            // The return code picks the branch. Codes 0 and 1 both copy every output into
            // calculationState and replace the typed text with grp, so the cell shows grp rather
            // than the raw input. Any other code rejects the edit.
            res = itemMatcher.LoadRecordDetailsSimple(artName, logoEdit, statusLabel2, ref grp, ref pgrp, ref spgrp, ref artn, ref sood, ref un, ref sn, ref pic, ref pif);
            if (res == 0)
            {

                // jzh receives both the string grp and the double sood, so two overloads of it are
                // in use. Keep the argument types if these calls change.
                calculationState.jzh(grp);
                calculationState.jzj(pgrp);
                calculationState.jzk(spgrp);
                calculationState.jzl(artn);
                calculationState.jzo(un);
                calculationState.jzh(sood);
                calculationState.jzp(sn);
                calculationState.jzm(pic);
                calculationState.jzn(pif);
                e.Value = grp;
                return;
            }
            else
            {
                if (res.Equals(1))
                {
                    calculationState.jzh(grp);
                    calculationState.jzj(pgrp);
                    calculationState.jzk(spgrp);
                    calculationState.jzl(artn);
                    calculationState.jzo(un);
                    calculationState.jzh(sood);
                    calculationState.jzp(sn);
                    calculationState.jzm(pic);
                    calculationState.jzn(pif);
                    e.Value = grp;
                    return;
                }
                else
                {
                    // Before the edit is rejected, the same SendKeys string is queued twice.
                    // e.Value is set to null so the rejected text is not kept in the cell.
                    System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374598566));
                    System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374598566));
                    e.ErrorText = ValueConverter.szq;
                    e.Value = null;
                    e.Valid = false;
                    return;

                }
            }
        }
    }

    /// <summary>
    /// Tracks whether the grid's new-item row is being filled. The first time a row with a negative
    /// handle is initialised, hasChanges becomes true; before that, focus is moved with
    /// SetColumnFocus(false) if the item column is focused. A non-negative handle resets the flag
    /// to false. A negative handle while hasChanges is already true changes nothing.
    /// </summary>
    private void HandleInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string selectedfield = string.Empty;
        selectedfield = gridView.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!hasChanges)
            {
                if (selectedfield.Equals(StringLookup.alk(-374550112)))
                {
                    SetColumnFocus(false);
                }
                hasChanges = true;
                return;
            }
        }
        else
        {
            hasChanges = false;
        }

    }

    /// <summary>
    /// Any change to a row's bound object reruns the totals, so the totals follow every edit
    /// committed in the grid.
    /// </summary>
    private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    private void HandleInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // With NoAction, the grid shows no message box and raises no exception when a row is
        // invalid.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void SuppressGridPopupMenu(object sender, PopupMenuShowingEventArgs e)
    {
        // Refusing here blocks every popup menu that this view raises through this event.
        e.Allow = false;
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Only a negative focused handle, such as the new-item row, makes descriptionColumn
        // editable. Existing rows show the description read-only.
        if (e.FocusedRowHandle < 0)
        {
            descriptionColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            descriptionColumn.OptionsColumn.AllowEdit = false;
        }
    }
    #endregion

    #region TextBox Event
    private void OnPriceEdited(object sender, EventArgs e)
    {
        priceEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(priceEdit.EditValue));
        RecalculateTotals();
    }
    /// <summary>
    /// Turns the percentage in baseAmountEdit into an amount of baseAmountEdit2 and writes it,
    /// rounded, to discountAmountEdit. For example, 10 percent with a base of 250 gives 10 / 100 *
    /// 250 = 25.
    /// </summary>
    private void OnDiscountPercentEdited(object sender, EventArgs e)
    {
        baseAmountEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(baseAmountEdit.EditValue));
        double mianger = System.Convert.ToDouble(baseAmountEdit.EditValue) / 100 * System.Convert.ToDouble(baseAmountEdit2.EditValue);
        discountAmountEdit.EditValue = System.Math.Round(mianger, AppSettings.UserName);
        RecalculateTotals();
    }
    private void OnDiscountEdited(object sender, EventArgs e)
    {
        discountEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(discountEdit.EditValue));
        RecalculateTotals();
    }
    /// <summary>
    /// Does the reverse of OnDiscountPercentEdited: it works out the percentage from the absolute
    /// amount. For example, an amount of 25 against a base of 250 gives 25 / 250 * 100 = 10.
    /// </summary>
    private void OnDiscountAmountEdited(object sender, EventArgs e)
    {
        discountAmountEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(discountAmountEdit.EditValue));
        double sodpkh = System.Convert.ToDouble(discountAmountEdit.EditValue);

        if (sodpkh > 0)
        {

            double sodMod = System.Convert.ToDouble(baseAmountEdit2.EditValue);
            // A zero base gives 0 instead of dividing by zero. A zero amount takes the else branch
            // and resets the percentage to 0.
            double per = sodMod != 0 ? sodpkh / sodMod * 100 : 0;
            baseAmountEdit.EditValue = per;
        }
        else
            baseAmountEdit.EditValue = 0m;
        RecalculateTotals();
    }

    private void UpdateTimestamp(object sender, EventArgs e)
    {
        // Writes the current local time into referenceEdit, using the format from
        // StringLookup.alk(-374598738).
        referenceEdit.Text = DateTime.Now.ToString(StringLookup.alk(-374598738));
    }

    private void OnPlaceholderChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The balance is gross minus the absolute deduction, but never below zero. Gross 100 and
    /// deduction 30 give 70; a deduction of 130 gives 0. Unlike the price and discount handlers,
    /// this one does not call RecalculateTotals.
    /// </summary>
    private void OnDeductionEdited(object sender, EventArgs e)
    {
        deductionEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(deductionEdit.EditValue));
        double gross = 0;
        double deduction = 0;
        gross = System.Convert.ToDouble(grossEdit.EditValue);
        deduction = System.Convert.ToDouble(deductionEdit.EditValue);
        if (gross - deduction > 0)
            balanceEdit.EditValue = gross - deduction;
        else
            balanceEdit.EditValue = 0;
        ReturnToEditMode();
    }

    /// <summary>
    /// This handler and the similar ones below only call ReturnToEditMode, the same step that many
    /// field changes in this form end with.
    /// </summary>
    private void OnRefreshRequested(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnSearchChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnFilterChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnPeriodChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// When the quantity field is left with zero, a negative number or null (which Convert turns
    /// into 0), the value becomes 1. This keeps the recalculation from running with a non-positive
    /// quantity. RecalculateAll runs before ReturnToEditMode.
    /// </summary>
    private void OnQuantityLeave(object sender, EventArgs e)
    {
        if (System.Convert.ToDouble(quantityEdit.EditValue) <= 0)
        {
            quantityEdit.EditValue = 1m;
        }
        RecalculateAll();
        ReturnToEditMode();
    }

    private void OnUnitChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnRateChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnTaxChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnNetChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Stores the chosen code in customerCode, which OpenOrderHeader also passes to DetailsDialog.
    /// ApplyAdjustments then runs before the form returns to edit mode.
    /// </summary>
    private void OnCustomerChanged(object sender, EventArgs e)
    {
        customerCode = customerLookupEdit.EditValue.ToString();
        ApplyAdjustments();
        ReturnToEditMode();
    }

    /// <summary>
    /// Reuses the percentage handler. It ignores its arguments, so passing nulls is enough to
    /// recompute the discount amount from the current percentage and base.
    /// </summary>
    private void RecalculateDiscountAmount(object sender, EventArgs e)
    {
        OnDiscountPercentEdited(null, null);
    }

    /// <summary>
    /// Sizes memoEdit to the form width minus its own left edge, rem's width and a 10 pixel margin.
    /// For example, a form 800 wide, a left edge of 100 and rem 150 wide give 540. Any exception
    /// while sizing is ignored.
    /// </summary>
    private void ResizeNoteEdit(object sender, EventArgs e)
    {
        try
        {
            memoEdit.Width = base.Width - memoEdit.Left - rem.Width - 10;
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region Spin Event
    /// <summary>
    /// Marking the spin event handled stops the editor from changing its value by spinning. The
    /// four handlers in this region are identical.
    /// </summary>
    private void SuppressSpinFirst(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void SuppressSpinSecond(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void SuppressSpinThird(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void SuppressSpinFourth(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }
    #endregion

    #region Comboxx Event
    /// <summary>
    /// Runs only when AppSettings.bxe is true. comboBinder.msv reads the category text and fills
    /// quantity, defaultWarehouseCode and defaultTaxCode. Both remaining ref slots get the same
    /// local unused, so whatever msv writes there is dropped. quantity starts at 0, so quantityEdit
    /// shows 0 if msv leaves it unassigned.
    /// </summary>
    private void OnCategoryChanged(object sender, EventArgs e)
    {
        if (!AppSettings.bxe)
            return;
        double quantity = 0;
        string unused = string.Empty;
        comboBinder.msv(categoryCombo.Text, ref quantity, ref unused, ref defaultWarehouseCode, ref defaultTaxCode, ref unused);
        quantityEdit.EditValue = quantity;
        RecalculateAll();
    }

    /// <summary>
    /// Fills categoryCombo and memoEdit from comboBinder lookups keyed by the text of
    /// customerLookUp's value.
    /// </summary>
    private void OnItemSelectionChanged(object sender, EventArgs e)
    {
        categoryCombo.EditValue = comboBinder.mta(customerLookUp.EditValue.ToString());
        memoEdit.Text = comboBinder.mtb(customerLookUp.EditValue.ToString());
        ReturnToEditMode();
    }
    #endregion

    #region Fomrs Event
    /// <summary>
    /// ValidateQuantities returning 1 blocks the close. In edit or add mode the user gets a
    /// Yes/No/Cancel question. Yes saves through SaveRecord and still cancels the close. Cancel
    /// only cancels. No lets the close go ahead, and in add mode first calls SaveDocument(false).
    /// </summary>
    private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
    {
        int intRes = ValidateQuantities();
        if (intRes == 1)
        {
            e.Cancel = true;
            return;
        }
        if (currentEditMode == ValueConverter.EditMode.Edit || currentEditMode == ValueConverter.EditMode.Add)
        {

            // The question is built from a format string, with codeEdit's value as its only
            // argument.
            string message = string.Format(StringLookup.alk(-374598721), codeEdit.EditValue);
            DialogResult result;

            result = MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                SaveRecord();

                // After Yes the form stays open, so the user has to close it again.
                e.Cancel = true;

                return;
            }
            else
                if (result == DialogResult.Cancel)
                {

                    e.Cancel = true;
                    return;
                }
                else
                    if (result == DialogResult.No)
                    {
                        if (currentEditMode == ValueConverter.EditMode.Add)
                            SaveDocument(false);
                    }
        }

        // Runs only when this handler has not cancelled the close.
        ValueConverter.wlx(ValueConverter.taf);

    }

    /// <summary>
    /// Each activation turns KeyPreview back on, undoing the menu handlers that switch it off. If
    /// refreshPending is set, RecalculateTotals runs once and the flag is cleared.
    /// </summary>
    private void OnActivatedRefresh(object sender, EventArgs e)
    {
        base.KeyPreview = true;
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
    {
    }

    private void OnDetailTabShown(object sender, EventArgs e)
    {
    }

    private void OnSaveRequested(object sender, EventArgs e)
    {
        // UpdateNewRowState runs before ReturnToEditMode.
        UpdateNewRowState();
        ReturnToEditMode();
    }
    #endregion

    #region Event Button
    /// <summary>
    /// Shows ItemPicker. On result 1, comboBinder.msv is called with customerLookUp and a
    /// StringLookup key, then the picked value is assigned and categoryCombo is set from
    /// comboBinder.mta of that value. Any other result clears customerLookUp.
    /// </summary>
    private void OpenItemPicker(object sender, EventArgs e)
    {
        ItemPicker picker = new ItemPicker();
        int intRes = picker.vye();

        if (intRes == 1)
        {
            comboBinder.msv(customerLookUp, StringLookup.alk(-374476925));
            customerLookUp.EditValue = picker.gws();
            categoryCombo.EditValue = comboBinder.mta(picker.gws());
            ReturnToEditMode();
        }
        else
        {
            customerLookUp.EditValue = string.Empty;
        }
    }

    private void OnNoteButtonClicked(object sender, EventArgs e)
    {
        OpenNoteDialog();
    }

    /// <summary>
    /// Acts on the trimmed text of codeEdit. If AppSettings.bxi matches its value, or if neither
    /// setting matches, an ItemPickerForm opens modally for the code and currentUser and is
    /// disposed when it closes. If AppSettings.bwl matches instead, a ReportGenerator is used and
    /// no dialog is shown. bxi is checked first, so it wins when both match.
    /// </summary>
    private void OpenNoteDialog()
    {
        string temp = codeEdit.Text.Trim();

        if (AppSettings.bxi.Equals(StringLookup.alk(-374586809)))
        {
            string user = currentUser;
            using (ItemPickerForm dos = new ItemPickerForm(temp, user))
            {
                dos.ShowDialog();
            }
            return;
        }
        if (AppSettings.bwl == StringLookup.alk(-374503003))
        {
            ReportGenerator report = new ReportGenerator(temp);
            // LoadSettings runs before StartWorker. The method returns right after starting the
            // worker.
            report.LoadSettings();
            report.StartWorker();
            return;
        }
        string owner = currentUser;
        using (ItemPickerForm form = new ItemPickerForm(temp, owner))
        {
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Follows the same pattern as OpenItemPicker, but with CustomerPicker and customerLookupEdit.
    /// Result 1 runs msv on that lookup with its own key and then assigns picker.qak(). Any other
    /// result clears the lookup.
    /// </summary>
    private void OpenProductPicker(object sender, EventArgs e)
    {
        CustomerPicker picker = new CustomerPicker();
        int i = picker.wit();
        if (i == 1)
        {
            comboBinder.msv(customerLookupEdit, StringLookup.alk(-374476902));
            customerLookupEdit.EditValue = picker.qak();
            ReturnToEditMode();
        }
        else
        {
            customerLookupEdit.EditValue = string.Empty;
        }
    }

    /// <summary>
    /// DetailEditor opens only if customerLookUp has non-blank text and the balance is above zero.
    /// Each failed check shows a warning and stops. The balance is converted first, so a balance
    /// that is not a number throws before either check.
    /// </summary>
    private void SaveItemLine(object sender, EventArgs e)
    {
        double amount = Convert.ToDouble(balanceEdit.EditValue);
        if (customerLookUp.Text.Trim().Equals(string.Empty))
        {

            MessageBox.Show(StringLookup.alk(-374771552), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            customerLookUp.Focus();
            return;
        }

        if (amount <= 0)
        {
            MessageBox.Show(StringLookup.alk(-374771554), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        DetailEditor sd;
        // ram holds the result of an earlier DetailEditor session. If it is set, it goes back into
        // the constructor together with a StringLookup value; otherwise the editor gets only the
        // mode and the user.
        if (ram == null)
            sd = new DetailEditor(currentEditMode, currentUser);
        else
            sd = new DetailEditor(ram, StringLookup.alk(-374825290), currentEditMode, currentUser);

        // vcv is called with a string and with a double, so two overloads receive the lookup value
        // and the balance.
        sd.vcx(codeEdit2.EditValue.ToString().Trim());
        sd.vcv(customerLookUp.EditValue.ToString());
        sd.vcy(categoryCombo.Text);
        sd.vcv(Convert.ToDouble(balanceEdit.EditValue));
        sd.vcw(codeEdit.Text.Trim());

        // Result 1 keeps the returned ram. Result 3 also keeps it, re-enables addButton2, makes
        // the three inputs editable again and resets raw to 0. Any other result leaves ram and the
        // form unchanged.
        int result = sd.wpe();
        if (result == 1)
        {
            ram = sd.wpd();
            ReturnToEditMode();
        }
        else if (result == 3)
        {
            ram = sd.wpd();
            ReturnToEditMode();
            addButton2.Enabled = true;
            customerLookUp.Properties.ReadOnly = false;
            quantityEdit.Properties.ReadOnly = false;
            categoryCombo.Properties.ReadOnly = false;
            raw = 0;
        }
    }

    /// <summary>
    /// Passes nine values into DetailsDialog. ueb, uec, ued and uee are each called twice, with
    /// different fields. On result 1 all nine are read back, customerLookupEdit shows the new
    /// customerCode, and ApplyAdjustments runs before the form returns to edit mode. Other results
    /// change nothing.
    /// </summary>
    private void OpenOrderHeader(object sender, EventArgs e)
    {
        DetailsDialog dialog = new DetailsDialog();
        dialog.uef(defaultStatusCode);
        dialog.ueb(customerCode);
        dialog.uec(headerNote);
        dialog.ued(headerReference);
        dialog.uee(fourthAdjustmentCode);
        dialog.ueb(firstAdjustment);
        dialog.uec(headerDiscountRate);
        dialog.ued(headerTaxAmount);
        dialog.uee(fourthAdjustment);
        int result = dialog.wnu();
        if (result == 1)
        {
            defaultStatusCode = dialog.uef();
            customerCode = dialog.wns();
            headerNote = dialog.uec();
            headerReference = dialog.ued();
            fourthAdjustmentCode = dialog.uee();
            firstAdjustment = dialog.wnt();
            headerDiscountRate = dialog.wnv();
            headerTaxAmount = dialog.wnx();
            fourthAdjustment = dialog.wny();
            customerLookupEdit.EditValue = customerCode;
            ApplyAdjustments();
            ReturnToEditMode();
        }
    }

    /// <summary>
    /// On result 1 from FilterDialog, includeTaxInTotal and defaultUnitCode are read back, totals
    /// are recalculated, and the form returns to edit mode.
    /// </summary>
    private void OpenReferenceSelect(object sender, EventArgs e)
    {
        FilterDialog dialog = new FilterDialog();
        dialog.obg(includeTaxInTotal);
        dialog.obg(defaultUnitCode);
        int result = dialog.wff();
        if (result == 1)
        {
            includeTaxInTotal = dialog.wfg();
            defaultUnitCode = dialog.wfh();
            RecalculateTotals();
            ReturnToEditMode();
        }
    }

    /// <summary>
    /// Opens DetailForm for the item code of the first selected grid row. No selection, a missing
    /// cell or a null value throws inside the try and leaves code empty, so nothing opens.
    /// </summary>
    private void OpenDetailDialog(object sender, EventArgs e)
    {
        int rowind = -1;
        string code = string.Empty;
        try
        {
            rowind = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowind, StringLookup.alk(-374550112)).ToString();
        }
        catch (Exception)
        {
        }
        if (code.Equals(string.Empty))
            return;
        using (DetailForm form = new DetailForm(code))
        {
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Fills codeEdit2, customerLookUp and customerLookupEdit from RefreshableForm2. This is
    /// refused while the document is Posted, and while the grid's DataTable already has rows, so
    /// these values can only be chosen before any line exists.
    /// </summary>
    private void OpenCustomerLookup(object sender, EventArgs e)
    {
        DataTable table = (DataTable)gridControl.DataSource;
        if (documentState == ValueConverter.DocumentState.Posted)
        {
            MessageBox.Show(StringLookup.alk(-374825331), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (table.Rows.Count > 0)
        {
            MessageBox.Show(StringLookup.alk(-374825375), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        RefreshableForm2 form = new RefreshableForm2(string.Empty);
        int result = form.wgy();
        if (result == 1)
        {
            codeEdit2.EditValue = form.wgz();
            customerLookUp.EditValue = form.oow();
            customerLookupEdit.EditValue = form.oox();
        }
    }

    /// <summary>
    /// Needs a non-blank codeEdit2, which OpenCustomerLookup fills. On result 1 from ExportDialog,
    /// one line is added through AddLineItem from the two values the dialog returns.
    /// </summary>
    private void OpenExportDialog(object sender, EventArgs e)
    {
        if (codeEdit2.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringLookup.alk(-374825571), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        ExportDialog dialog = new ExportDialog(codeEdit2.Text, currentUser);
        int result = dialog.vxr();
        if (result == 1)
        {
            AddLineItem(dialog.gqe(), dialog.gqf());
        }
    }
    #endregion

    #region Search Values
    /// <summary>
    /// The five handlers in this region share one pattern. ValueInputDialog opens with a
    /// StringLookup label and the current value of one field, and only result 1 stores the entered
    /// value and returns to edit mode. Each handler edits the field it passes in, which here is
    /// defaultNumberFormat.
    /// </summary>
    private void EditSearchKeyword(object sender, EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374783934), defaultNumberFormat);
        int result = dialog.gvd();
        if (result == 1)
        {
            defaultNumberFormat = dialog.vya();
            ReturnToEditMode();
        }
    }

    private void EditSearchCategory(object sender, EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767692), defaultDateFormat);
        int result = dialog.gvd();
        if (result == 1)
        {
            defaultDateFormat = dialog.vya();
            ReturnToEditMode();
        }
    }

    private void EditSearchRegion(object sender, EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767639), defaultCurrencyCode);
        int result = dialog.gvd();
        if (result == 1)
        {
            defaultCurrencyCode = dialog.vya();
            ReturnToEditMode();
        }
    }

    private void EditSearchStatus(object sender, EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767655), defaultTaxCode);
        int result = dialog.gvd();
        if (result == 1)
        {
            // defaultTaxCode is also written by OnCategoryChanged through comboBinder.msv, so a
            // later category change replaces a value entered here.
            defaultTaxCode = dialog.vya();
            ReturnToEditMode();
        }
    }

    /// <summary>
    /// defaultWarehouseCode is also written by OnCategoryChanged, so a later category change
    /// replaces the value entered here.
    /// </summary>
    private void EditSearchPeriod(object sender, EventArgs e)
    {
        ValueInputDialog dialog = new ValueInputDialog(StringLookup.alk(-374767858), defaultWarehouseCode);
        int result = dialog.gvd();
        if (result == 1)
        {
            defaultWarehouseCode = dialog.vya();
            ReturnToEditMode();
        }
    }
    #endregion

    #region Key Event
    private void HandleEditorKeyDown(object sender, KeyEventArgs e)
    {

        // Return queues a SendKeys string and then still goes through the switch below.
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
            System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374573042));
        switch (e.KeyCode)
        {
            // F9 runs OnNewButtonClick when deleteButton is enabled, F11 runs OnEditButtonClick
            // when addButton is enabled, and F12 runs OnDeleteButtonClick when actionButton is
            // enabled. Only F11 and F12 mark the key as handled.
            case Keys.F9:
                if (deleteButton.Enabled) OnNewButtonClick(null, null);
                break;
            case Keys.F11:
                e.Handled = true;
                if (addButton.Enabled) OnEditButtonClick(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (actionButton.Enabled) OnDeleteButtonClick(null, null);
                break;
            // Ctrl+P opens the note view when editButton is enabled. A plain P does nothing here.
            case Keys.P:
                if (e.Control && editButton.Enabled) OnNoteButtonClicked(null, null);
                break;
            // Ctrl+End runs OnGridEndShortcut. End alone moves focus to baseAmountEdit if that
            // editor is enabled.
            case Keys.End:
                if (e.Control)
                {
                    OnGridEndShortcut(null, null);

                }
                else
                    if (baseAmountEdit.Enabled)
                    {
                        baseAmountEdit.Focus();
                    }
                break;
            // Keys.Next is Page Down. It moves focus into the grid, or from the grid on to
            // detailEdit. Keys.Prior (Page Up) focuses codeEdit. Both leave the method at once.
            case Keys.Next:
                if (!gridControl.Focused)
                    gridControl.Focus();
                else
                    detailEdit.Focus();
                return;
            case Keys.Prior:

                codeEdit.Focus();
                return;
            case Keys.F10:
                break;


        }
    }
    /// <summary>
    /// In the grid, Delete goes to OnDeleteRowClick and skips the shared shortcuts. Every other key
    /// goes through HandleEditorKeyDown with the same event args.
    /// </summary>
    private void HandleGridKeyDown(object sender, KeyEventArgs e)
    {

        if (e.KeyCode == Keys.Delete)
        {
            OnDeleteRowClick(null, null);
            return;
        }
        HandleEditorKeyDown(sender, e);
    }
    #endregion

    #region MenuStrip Event
    /// <summary>
    /// Each menu handler passes one ValueConverter value to ValueConverter.wlx. Several items pass
    /// the same value (tbn, tbd, tbi or tbl), and five pass an empty string.
    /// </summary>
    private void RunMenuCommand01(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taj);
    }

    private void RunMenuCommand02(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tak);
    }

    private void RunMenuCommand03(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tal);
    }

    private void RunMenuCommand04(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbm);
    }

    private void RunMenuCommand05(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tan);
    }

    private void RunMenuCommand06(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tao);
    }

    private void RunMenuCommand07AndDisableKeyPreview(object sender, EventArgs e)
    {
        // KeyPreview is switched off after wlx here, but before wlx in
        // DisableKeyPreviewAndRunMenuCommand11. EnableKeyPreview and OnActivatedRefresh switch it
        // back on.
        ValueConverter.wlx(ValueConverter.tap);
        base.KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, EventArgs e)
    {
        base.KeyPreview = true;
    }

    private void RunMenuCommand08(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.taq);
    }

    private void RunMenuCommand09(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tar);
    }

    private void RunMenuCommand10(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tas);
    }

    private void DisableKeyPreviewAndRunMenuCommand11(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.wlx(ValueConverter.tav);
    }

    private void RunMenuCommand12(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    private void RunMenuCommand13(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbe);
    }

    private void RunMenuCommand14(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbf);
    }

    private void RunMenuCommand15(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbg);
    }

    private void RunMenuCommand16(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbi);
    }

    private void RunMenuCommand17(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbl);
    }

    private void RunMenuCommand18(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbh);
    }

    private void RunMenuCommand19(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void RunMenuCommand20(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void RunMenuCommand21(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void RunMenuCommand22(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void RunMenuCommand23(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbn);
    }

    private void RunMenuCommand24(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void RunMenuCommand25(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void RunMenuCommand26(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void RunMenuCommand27(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void RunMenuCommand28(object sender, EventArgs e)
    {
        ValueConverter.wlx(string.Empty);
    }

    private void RunMenuCommand29(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbd);
    }

    private void RunMenuCommand30(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbi);
    }

    private void RunMenuCommand31(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbj);
    }

    private void RunMenuCommand32(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbk);
    }

    private void RunMenuCommand33(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbl);
    }

    private void RunMenuCommand34(object sender, EventArgs e)
    {
        ValueConverter.wlx(ValueConverter.tbl);
    }
    #endregion

    #region Lines
    /// <summary>
    /// Adds one item line to itemsTable for itemCode and then recalculates the totals.
    /// </summary>
    private void AddLineItem(string reference, string itemCode)
    {
        string lineKey = string.Empty;
        int lineNumber = 0;
        // ValueConverter.tca searches the item code column. A result above -1 means the code is
        // already there, so a warning is shown and nothing is added; each code can appear only
        // once.
        int existing = ValueConverter.tca(itemsTable, StringLookup.alk(-374807838), itemCode);
        if (existing > -1)
        {
            MessageBox.Show(StringLookup.alk(-374825530), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // The three dataGateway.uf calls run in this order. The third fills source, and a result
        // above zero returns before the totals are recalculated.
        dataGateway.uf(StringLookup.alk(-374771490));
        dataGateway.uf(StringLookup.alk(-374525785), (object)itemCode);
        DataTable source = null;
        int error = dataGateway.uf(StringLookup.alk(-374597992), ref source);
        if (error > 0)
            return;
        if (source != null)
        {
            int row = 0;
            // itemCount goes up before the key is built, so two lines created in the same clock
            // tick still get different keys.
            itemCount++;
            lineNumber = ValueConverter.tca(itemsTable);
            string separator = StringLookup.alk(-374586280);
            // The key joins the codeEdit text, the exchangeRateEdit text, the current ticks and
            // itemCount with the StringLookup separator. CopyLinesToDetail uses this key as the
            // parent link.
            lineKey = string.Concat(new string[] { codeEdit.Text, separator, exchangeRateEdit.Text, separator, DateTime.Now.Ticks.ToString(), separator, itemCount.ToString() });
            lineNumber++;
            // Only row 0 of source is read; any further rows are ignored.
            string kind = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374572288)]);
            DataRow newRow = itemsTable.NewRow();
            newRow[StringLookup.alk(-374597164)] = lineKey;
            // The new row gets a fixed StringLookup status value, and two numeric columns start at
            // 0.
            newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
            newRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374521051)]);
            newRow[StringLookup.alk(-374572288)] = kind;
            newRow[StringLookup.alk(-374597320)] = lineNumber;
            newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374550112)]);
            newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374602098)]);
            newRow[StringLookup.alk(-374601142)] = 0;
            newRow[StringLookup.alk(-374446797)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374446797)]);
            newRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374550140)]);
            newRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374550213)]);
            newRow[StringLookup.alk(-374521268)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374521268)]);
            newRow[StringLookup.alk(-374782358)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374782358)]);
            newRow[StringLookup.alk(-374782342)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374782342)]);
            newRow[StringLookup.alk(-374782390)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374782390)]);
            newRow[StringLookup.alk(-374600381)] = 0;
            newRow[StringLookup.alk(-374436580)] = ValueConverter.wmi(source.Rows[row][StringLookup.alk(-374436580)]);
            newRow[StringLookup.alk(-374802553)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374802553)]);
            // The item code column is filled from a different source column,
            // StringLookup.alk(-374600823).
            newRow[StringLookup.alk(-374807838)] = ValueConverter.wmh(source.Rows[row][StringLookup.alk(-374600823)]);
            itemsTable.Rows.Add(newRow);
            // When the item's kind matches the StringLookup value, its component rows are copied
            // into detailTable under this line's key.
            if (kind.Equals(StringLookup.alk(-374582383)))
            {
                CopyLinesToDetail(itemCode, lineKey);
            }
        }
        // Also runs when source is null and nothing was added. Only the early return on an error
        // skips it.
        RecalculateTotals();
    }

    /// <summary>
    /// Copies every row returned for itemCode into detailTable and links each one to the parent
    /// line through parentKey. Line numbers run from 1 in source order. Totals are not recalculated
    /// here; AddLineItem does that after this method returns.
    /// </summary>
    private void CopyLinesToDetail(string itemCode, string parentKey)
    {
        int lineNumber = 0;
        dataGateway.uf(StringLookup.alk(-374771731));
        dataGateway.uf(StringLookup.alk(-374525785), (object)itemCode);
        DataTable source = null;
        int error = dataGateway.uf(StringLookup.alk(-374597992), ref source);
        // An error result above zero adds no detail rows, but the parent line already added stays
        // in itemsTable.
        if (error > 0)
            return;
        if (source != null)
        {
            for (int i = 0; i < source.Rows.Count; i++)
            {
                lineNumber = i + 1;
                string partCode = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374521626)]);
                string separator = StringLookup.alk(-374586280);
                // The key adds the part code to the layout AddLineItem uses. For the second row
                // this gives code, rate, part, ticks and 2, joined by the separator.
                string lineKey = string.Concat(new object[] { codeEdit.Text, separator, exchangeRateEdit.Text, separator, partCode, separator, DateTime.Now.Ticks.ToString(), separator, lineNumber });
                DataRow newRow = detailTable.NewRow();
                newRow[StringLookup.alk(-374597164)] = lineKey;
                newRow[StringLookup.alk(-374801315)] = parentKey;
                newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
                newRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374521051)]);
                // The kind column is taken from a different source column,
                // StringLookup.alk(-374819980).
                newRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374819980)]);
                newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374550112)]);
                newRow[StringLookup.alk(-374521626)] = partCode;
                newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374602098)]);
                newRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(source.Rows[i][StringLookup.alk(-374601142)]);
                newRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374550140)]);
                newRow[StringLookup.alk(-374817084)] = ValueConverter.wmi(source.Rows[i][StringLookup.alk(-374817084)]);
                newRow[StringLookup.alk(-374817068)] = ValueConverter.wmh(source.Rows[i][StringLookup.alk(-374817068)]);
                newRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(source.Rows[i][StringLookup.alk(-374550213)]);
                newRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(source.Rows[i][StringLookup.alk(-374600381)]);
                detailTable.Rows.Add(newRow);
            }
        }
    }
    #endregion
}

/*
 * Event handlers for an entry form built around a row grid, its toolbar buttons and several
 * dialogs. Filter buttons pass a fixed filter value to the shared ValueConverter. Value buttons
 * open a ValueInputDialog, and the settings button opens a FilterDialog; the form's fields change
 * only when the dialog returns 1, after which ReturnToEditMode runs. Grid handlers keep certain
 * cell values non-negative, lock or unlock one column depending on the focused row handle, and
 * block context menus and the grid's own error reaction. SaveSelectedRow copies the first selected
 * row into an ItemRecord editor and writes the edited values back into that row.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Newtonsoft.Json;


public sealed partial class BillingEntryForm : DevExpress.XtraEditors.XtraForm {

    /// <summary>
    /// Each filter handler ignores its sender and arguments, so one handler can serve several
    /// controls; these three all apply ValueConverter.DefaultFilter.
    /// </summary>
    private void SetFilterTbnFirst(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.DefaultFilter);
    }
    
    private void SetFilterTbnSecond(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.DefaultFilter);
    }
    
    private void SetFilterTbnThird(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.DefaultFilter);
    }
    
    /// <summary>
    /// These five handlers pass string.Empty to ValueConverter.SetFilter instead of a named filter.
    /// </summary>
    private void ClearFilterOne(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(string.Empty);
    }
    
    private void ClearFilterTwo(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(string.Empty);
    }
    
    private void ClearFilterThree(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(string.Empty);
    }
    
    private void ClearFilterFour(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(string.Empty);
    }
    
    private void ClearFilterFive(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(string.Empty);
    }
    
    /// <summary>
    /// These handlers pass one of ValueConverter's named filter properties, read at the moment of
    /// the click.
    /// </summary>
    private void SetFilterFourth(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.FirstFilter);
    }
    
    private void SetFilterFifth(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.SecondFilter);
    }
    
    private void SetFilterSixth(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.ThirdFilter);
    }
    
    private void SetFilterSeventh(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.FourthFilter);
    }
    
    private void SetFilterEighth(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.FifthFilter);
    }
    
    private void SetFilterNinth(object parm0, System.EventArgs parm1) {
        ValueConverter.SetFilter(ValueConverter.FifthFilter);
    }
    
    /// <summary>
    /// The dialog starts with the field's current value. The field is overwritten only when
    /// ShowAndGetResult returns 1; any other result leaves it and the edit mode unchanged.
    /// EditSecondValue through EditSixthValue follow the same pattern for their own fields.
    /// </summary>
    private void EditFirstValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805542), this.codeSetting);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.codeSetting = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    private void EditSecondValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805748), this.branchCode);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.branchCode = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    private void EditThirdValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805663), this.billingAddress);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.billingAddress = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    private void EditFourthValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805679), this.addressSetting);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.addressSetting = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    private void EditFifthValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805882), this.billingState);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.billingState = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    private void EditSixthValue(object parm0, System.EventArgs parm1) {
        ValueInputDialog subForm = new ValueInputDialog(StringLookup.Get(-374805766), this.billingPhone);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.billingPhone = subForm.GetValue();
            this.ReturnToEditMode();
        }
    }
    
    /// <summary>
    /// With NoAction the grid takes no action of its own when a row fails validation, so it shows
    /// no message for that row.
    /// </summary>
    private void OnInvalidRowException(object parm0, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs parm1) {
        parm1.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    
    /// <summary>
    /// When the handle is negative, the block runs once and then sets isPrinting, so later
    /// negative-handle calls do nothing. A call with a handle of zero or more clears the flag and
    /// re-arms the block.
    /// </summary>
    private void OnInitNewRow(object parm0, InitNewRowEventArgs parm1) {
        string strColumn = string.Empty;
        strColumn = this.gridView.FocusedColumn.FieldName;
        if ((parm1.RowHandle < 0)) {
            if ((this.isPrinting == false)) {
                // This is the same field name that ShowSelectedRowDetails and SaveSelectedRow read
                // into sGUID. If that column has focus, SetColumnFocus(false) moves focus away
                // from it.
                if (strColumn.Equals(StringLookup.Get(-374550112))) {
                    this.SetColumnFocus(false);
                }
                this.isPrinting = true;
                return;
            }
        }
        else {
            this.isPrinting = false;
        }
    }
    
    private void OnNextKeyDown(object parm0, KeyEventArgs parm1) {
        // Keys.Next is the Page Down key, which sends focus to dateEdit2. Other keys pass through
        // untouched.
        if ((parm1.KeyCode == Keys.Next)) {
            this.dateEdit2.Focus();
            return;
        }
    }
    
    private void OnRowObjectChanged(object parm0, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs parm1) {
        this.RecalculateTotals();
    }
    
    /// <summary>
    /// This is routed through OnReloadClick, so a refresh also returns the form to edit mode.
    /// </summary>
    private void OnRefreshClicked(object parm0, System.EventArgs parm1) {
        this.OnReloadClick(null, null);
    }
    
    /// <summary>
    /// The dialog is preloaded with both current settings. If it returns 1, totals are recalculated
    /// before ReturnToEditMode, so the totals already reflect the new surcharge and zip values.
    /// </summary>
    private void EditSettingsDialog(object parm0, System.EventArgs parm1) {
        FilterDialog subForm = new FilterDialog();
        subForm.SetIncludeSurcharge(this.includeSurcharge);
        subForm.SetBillingZip(this.billingZip);
        int result = subForm.ShowAndGetResult();
        if ((result == 1)) {
            this.includeSurcharge = subForm.GetIncludeSurcharge();
            this.billingZip = subForm.GetBillingZip();
            this.RecalculateTotals();
            this.ReturnToEditMode();
        }
    }
    
    /// <summary>
    /// Setting Handled stops the editor from applying its own spin step, so spinning does not
    /// change the value. The other three spin handlers do the same.
    /// </summary>
    private void HandleSpinFirst(object parm0, DevExpress.XtraEditors.Controls.SpinEventArgs parm1) {
        parm1.Handled = true;
    }
    
    private void HandleSpinSecond(object parm0, DevExpress.XtraEditors.Controls.SpinEventArgs parm1) {
        parm1.Handled = true;
    }
    
    private void HandleSpinThird(object parm0, DevExpress.XtraEditors.Controls.SpinEventArgs parm1) {
        parm1.Handled = true;
    }
    
    private void HandleSpinFourth(object parm0, DevExpress.XtraEditors.Controls.SpinEventArgs parm1) {
        parm1.Handled = true;
    }
    
    /// <summary>
    /// A failed View permission check returns without any message. The third argument passed to
    /// HasPermission is true.
    /// </summary>
    private void ShowSelectedRowDetails(object parm0, System.EventArgs parm1) {
        bool permission = this.permissionChecker.HasPermission(StringLookup.Get(-374525560), PermissionChecker.AccessLevel.View, true);
        if ((permission == false)) {
            return;
        }
        int activeRecord = -1;
        string sGUID = string.Empty;
        // If nothing is selected, indexing the empty array throws. A null cell throws on ToString.
        // Either way sGUID stays empty and the method returns below without notice.
        try {
            activeRecord = this.gridView.GetSelectedRows()[0];
            sGUID = this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374550112)).ToString();
        }
        catch (System.Exception) {
        }
        if (sGUID.Equals(string.Empty)) {
            return;
        }
        // The using block disposes the details dialog once ShowDialog returns.
        using (RowDetailsDialog subForm = new RowDetailsDialog(sGUID)) {
            subForm.ShowDialog();
        }
    }
    
    private void OnPopupMenuShowing(object parm0, PopupMenuShowingEventArgs parm1) {
        // Refusing every popup means the grid shows none of its built-in context menus.
        parm1.Allow = false;
    }
    
    private void ResizeMemoEdit(object parm0, System.EventArgs parm1) {
        try {
            // The memo fills the space left of contentPanel, with a 10-pixel margin. For example,
            // a form 800 wide with the memo at Left 200 and a panel 300 wide gives 800 - 200 - 300
            // - 10 = 290. An exception during resizing is ignored and the width stays as it was.
            this.memoEdit.Width = (this.Width - this.memoEdit.Left - this.contentPanel.Width - 10);
        }
        catch (System.Exception) {
        }
    }
    
    private void SaveSelectedRow(object parm0, System.EventArgs parm1) {
        string message = string.Empty;
        int activeRecord = -1;
        string sGUID = string.Empty;
        string sB_GUID = string.Empty;
        string sP_GUID = string.Empty;
        double aB_VAT_RATE = 0;
        double aB_VAT_TYPE = 0;
        double aB_TAX_RATE = 0;
        double aB_TAX_TYPE = 0;
        double sC_STAT = 0;
        double aC_VAT_RATE = 0;
        double aC_VAT_TYPE = 0;
        double aC_TAX_RATE = 0;
        string dA_NO = string.Empty;
        string dA_REMARK = string.Empty;
        // Every read happens inside one try. If any lookup or conversion fails, sGUID is cleared
        // below, so the editor never opens with a partly read row. The tax type, tax rate and
        // second VAT rate are fixed at 0 here and are not read from the grid.
        try {
            activeRecord = this.gridView.GetSelectedRows()[0];
            sGUID = this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374550112)).ToString();
            sB_GUID = this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374597164)).ToString();
            sP_GUID = this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374602098)).ToString();
            dA_NO = this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374550140)).ToString();
            aB_VAT_RATE = System.Convert.ToDouble(this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374601142)));
            aB_VAT_TYPE = System.Convert.ToDouble(this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374521268)));
            aB_TAX_TYPE = 0;
            aB_TAX_RATE = 0;
            aC_VAT_RATE = 0;
            sC_STAT = System.Convert.ToDouble(this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374550213)));
            aC_VAT_TYPE = System.Convert.ToDouble(this.gridView.GetRowCellValue(activeRecord, StringLookup.Get(-374600381)));
        }
        catch (System.Exception) {
            sGUID = string.Empty;
        }
        // Both an empty selection and a failed read end up here, show the same information message
        // and return.
        if (sGUID.Equals(string.Empty)) {
            message = string.Format(StringLookup.Get(-374805956));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // The editor receives the row's values, the form's baseKey and the customer lookup's
        // value. It can change any of them; only some are copied back.
        ItemRecord subForm = new ItemRecord(sB_GUID, sGUID);
        subForm.SetBaseKey(this.baseKey);
        subForm.SetParentGuid(sP_GUID);
        subForm.SetRemark(dA_REMARK);
        // An empty customer is passed when the customer lookup has no EditValue.
        subForm.SetCustomer(System.Convert.ToString(this.customerLookup.EditValue));
        subForm.SetDocumentNo(dA_NO);
        subForm.SetVatRate(aB_VAT_RATE);
        subForm.SetVatType(aB_VAT_TYPE);
        subForm.SetTaxType(aB_TAX_TYPE);
        subForm.SetTaxRate(aB_TAX_RATE);
        subForm.SetSecondVatRate(aC_VAT_RATE);
        subForm.SetSecondTaxRate(aC_TAX_RATE);
        subForm.SetStatus(sC_STAT);
        subForm.SetSecondVatType(aC_VAT_TYPE);
        ValueConverter.FilterResult result = subForm.ShowEditor();
        if ((result == ValueConverter.FilterResult.Ok)) {
            // The document number, VAT rate and second VAT type are always written back. VAT type
            // and status are written only if they differ from the values read before the editor
            // opened, so an unchanged cell is not written again. RefreshData then redraws the
            // view.
            this.gridView.SetRowCellValue(activeRecord, StringLookup.Get(-374550140), subForm.GetDocumentNo());
            this.gridView.SetRowCellValue(activeRecord, StringLookup.Get(-374601142), subForm.GetVatRate());
            if ((aB_VAT_TYPE != subForm.GetVatType())) {
                this.gridView.SetRowCellValue(activeRecord, StringLookup.Get(-374521268), subForm.GetVatType());
            }
            if ((sC_STAT != subForm.GetStatus())) {
                this.gridView.SetRowCellValue(activeRecord, StringLookup.Get(-374550213), subForm.GetStatus());
            }
            this.gridView.SetRowCellValue(activeRecord, StringLookup.Get(-374600381), subForm.GetSecondVatType());
            this.gridView.RefreshData();
        }
    }
    
    private void OpenTextDialog(object parm0, System.EventArgs parm1) {
        // The viewer receives a trimmed copy of codeEdit's current text.
        TextViewerDialog subForm = new TextViewerDialog(this.codeEdit.Text.Trim());
        subForm.ShowDialog();
    }
    
    private void OnFocusedRowChanged(object parm0, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs parm1) {
        // A negative handle, such as the new-item row, makes allowEditColumn editable. Focusing
        // any existing data row (handle 0 or more) locks it again.
        if ((parm1.FocusedRowHandle < 0)) {
            this.allowEditColumn.OptionsColumn.AllowEdit = true;
        }
        else {
            this.allowEditColumn.OptionsColumn.AllowEdit = false;
        }
    }
    
    private void OnCustomRowCellEdit(object parm0, CustomRowCellEditEventArgs parm1) {
        string column = parm1.Column.FieldName;
        int rowHandle = parm1.RowHandle;
        object value = null;
        value = parm1.CellValue;
        if ((value == null)) {
            return;
        }
        if ((value == System.DBNull.Value)) {
            return;
        }
        if (column.Equals(StringLookup.Get(-374601142))) {
            double vatRate = 0;
            vatRate = System.Convert.ToDouble(value);
            // A zero or negative VAT rate is replaced and written back: -5 becomes 5, and 0
            // becomes 1. Positive rates are left unchanged.
            if ((vatRate <= 0)) {
                vatRate = System.Math.Abs(vatRate);
                if ((vatRate == 0)) {
                    vatRate = 1;
                }
                this.gridView.SetRowCellValue(rowHandle, column, vatRate);
                return;
            }
        }
        else {
            // For the two other checked columns, only negative values are corrected: -3 becomes 3,
            // while 0 is kept. Before the write-back, both isCalculating and adjustmentMade are
            // set to true. Values in all other columns are not checked.
            if ((column.Equals(StringLookup.Get(-374550213)) || column.Equals(StringLookup.Get(-374521268)))) {
                double vatType = 0;
                vatType = System.Convert.ToDouble(value);
                if ((vatType < 0)) {
                    vatType = System.Math.Abs(vatType);
                    this.isCalculating = true;
                    this.adjustmentMade = true;
                    this.gridView.SetRowCellValue(rowHandle, column, vatType);
                }
            }
        }
    }
    
    /// <summary>
    /// This follows the usual designer pattern: the components container is disposed only on an
    /// explicit dispose, and base.Dispose always runs afterwards.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}

public sealed partial class BillingEntryForm
{
    /// <summary>
    /// After the lines are repriced the discount percentage is turned into an amount of the new
    /// total again, as AllocationForm does with OnPercentEdited after its own recalculation.
    /// </summary>
    private void OnRecalculateClick(object sender, System.EventArgs e) { this.OnDiscountPercentValidated(null, null); }

    /// <summary>Refreshing settles the change in progress, as the other change handlers do.</summary>
    private void OnReloadClick(object sender, System.EventArgs e) { this.ReturnToEditMode(); }
}

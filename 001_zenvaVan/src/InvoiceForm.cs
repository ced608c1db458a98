/*
 * Adjusts the invoice form's grid columns, charge amounts and totals as the user edits.
 * ApplyTabColumnVisibility switches the columns between an item layout and a payment layout.
 * RecalculateFromSource reloads four sets of rate, mode and basis fields from the calculator, and
 * RecalculateDiscounts turns them into four amounts. RecalculateTotals sums the grid rows into the
 * summary editors and then calls RecalculateDiscounts, so percentage amounts use the total it has
 * just written to totalEdit.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace zenvaVan;
public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    private void ApplyTabColumnVisibility()
    {

        // Each branch sets visibility and VisibleIndex for every column it touches, and -1 removes
        // a column from the layout. Code, amount and quantity stay at positions 0 to 2 on both
        // tabs. If neither tab is selected, the layout stays as it is.
        if (viewTabs.SelectedTabPage == itemsTab)
        {
            extraColumn.Visible = true;
            discountColumn.Visible = true;
            amountColumn2.Visible = true;
            taxColumn.Visible = true;
            remarksColumn.Visible = true;
            paymentDateColumn.Visible = false;
            paymentMethodColumn.Visible = false;
            paymentNoteColumn.Visible = false;
            // The amount column can be edited only on the items tab and is read-only on the
            // payment tab.
            amountColumn.OptionsColumn.AllowEdit = true;
            codeColumn.VisibleIndex = 0;
            amountColumn.VisibleIndex = 1;
            quantityColumn.VisibleIndex = 2;
            extraColumn.VisibleIndex = 3;
            discountColumn.VisibleIndex = 4;
            taxColumn.VisibleIndex = 5;
            amountColumn2.VisibleIndex = 6;
            lineTotalColumn.VisibleIndex = 7;
            remarksColumn.VisibleIndex = 8;
            paymentDateColumn.VisibleIndex = -1;
            paymentMethodColumn.VisibleIndex = -1;
            paymentNoteColumn.VisibleIndex = -1;
        }
        else if (viewTabs.SelectedTabPage == paymentTab)
        {
            extraColumn.Visible = false;
            discountColumn.Visible = false;
            amountColumn2.Visible = false;
            taxColumn.Visible = false;
            remarksColumn.Visible = false;
            paymentDateColumn.Visible = true;
            paymentMethodColumn.Visible = true;
            paymentNoteColumn.Visible = true;
            amountColumn.OptionsColumn.AllowEdit = false;
            codeColumn.VisibleIndex = 0;
            amountColumn.VisibleIndex = 1;
            quantityColumn.VisibleIndex = 2;
            lineTotalColumn.VisibleIndex = 3;
            paymentDateColumn.VisibleIndex = 4;
            paymentMethodColumn.VisibleIndex = 5;
            paymentNoteColumn.VisibleIndex = 6;
            extraColumn.VisibleIndex = -1;
            discountColumn.VisibleIndex = -1;
            taxColumn.VisibleIndex = -1;
            amountColumn2.VisibleIndex = -1;
            remarksColumn.VisibleIndex = -1;
        }
    }

    private void ReturnToDraftState()
    {
        // Only this one state is changed, and every other state is left alone. Because
        // RecalculateTotals ends here, any recalculation moves the form out of this state.
        if (currentState == ValueConverter.EditMode.ClosedByInsertSpecialDiscount)
        {
            currentState = ValueConverter.EditMode.ClosedByUser;
            UpdateFormState();
        }
    }

    private void RefreshMatchingForm()
    {

        // The name of every open form is compared with a looked-up string. A form with that name
        // that is not a RefreshableForm2 makes the cast throw InvalidCastException.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form frm = Application.OpenForms[i];
            if (frm.Name.Equals(StringLookup.GetString(-374782575)))
            {
                RefreshableForm2 f = (RefreshableForm2)frm;
                f.RefreshData();
            }
        }
    }

    private void LoadInvoiceNumber()
    {
        // The next number is fetched after PrepareNewInvoice runs, and the same text is copied
        // into currencyCode so the field and the editor match.
        PrepareNewInvoice();
        this.codeEdit.Text = this.numberProvider.GetNextNumber();
        currencyCode = this.codeEdit.Text;
    }

    private void RecalculateFromSource()
    {
        // All sixteen rate, mode and basis fields are overwritten by ref for this customer, date,
        // currency and branch, and then the amounts are rebuilt from the new values.
        this.calculator.GetChargeSettings(this.customerCode, this.dateText, this.currencyCode2, this.branchCode, ref this.firstRate, ref this.secondRate, ref this.thirdRate, ref this.fourthRate, ref this.firstMode, ref this.secondMode, ref this.thirdMode, ref this.fourthMode, ref this.firstBasis, ref this.secondBasis, ref this.thirdBasis, ref this.fourthBasis);
        this.RecalculateDiscounts();
    }

    private void RecalculateDiscounts()
    {

        // A nonzero mode resets its amount to zero, while mode 0 keeps the previous amount. A
        // nonzero mode other than 1 or 2 therefore ends at zero.
        if (this.firstMode != 0)
            this.firstAmount = 0.0;
        if (this.secondMode != 0)
            this.secondAmount = 0.0;
        if (this.thirdMode != 0)
            this.thirdAmount = 0.0;
        if (this.fourthMode != 0)
            this.fourthAmount = 0.0;

        DataTable dtDisplay = (DataTable)itemsGrid.DataSource;
        // In mode 2 the amount is computed once for the whole invoice. With basis 1 it is a
        // percentage of the current total: rate 10 and total 250 give 25. With any other basis the
        // rate itself is the amount.
        if (this.firstMode == 2)
        {
            if (this.firstBasis == 1)
            {
                this.firstAmount = this.firstRate / 100.0 * Convert.ToDouble(this.totalEdit.EditValue);
            }
            else
            {
                this.firstAmount = this.firstRate;
            }
        }

        if (this.secondMode == 2)
        {
            if (this.secondBasis == 1)
            {
                this.secondAmount = this.secondRate / 100.0 * Convert.ToDouble(this.totalEdit.EditValue);
            }
            else
            {
                this.secondAmount = this.secondRate;
            }
        }

        if (this.thirdMode == 2)
        {
            if (this.thirdBasis == 1)
            {
                this.thirdAmount = this.thirdRate / 100.0 * Convert.ToDouble(this.totalEdit.EditValue);
            }
            else
            {
                this.thirdAmount = this.thirdRate;
            }
        }

        if (this.fourthMode == 2)
        {
            if (this.fourthBasis == 1)
            {
                this.fourthAmount = this.fourthRate / 100.0 * Convert.ToDouble(this.totalEdit.EditValue);
            }
            else
            {
                this.fourthAmount = this.fourthRate;
            }
        }

        // If there is no data source, the mode-2 amounts are already set, but the mode-1 amounts
        // stay at zero.
        if (dtDisplay == null)
            return;
        foreach (DataRow dtr in dtDisplay.Rows)
        {

            // In mode 1 the amount adds up per row. With basis 1 it takes a percentage of one
            // column, and with basis 2 it multiplies the rate by another column. For example, rate
            // 3 on basis 2 with rows holding 2 and 5 gives 21. Any other basis adds nothing.
            if (this.firstMode == 1)
            {
                if (this.firstBasis == 1)
                {
                    this.firstAmount = this.firstAmount + (this.firstRate / 100.0 * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]));
                }
                else if (this.firstBasis == 2)
                {
                    this.firstAmount = this.firstAmount + (this.firstRate * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374601142)]));
                }
            }

            if (this.secondMode == 1)
            {
                if (this.secondBasis == 1)
                {
                    this.secondAmount = this.secondAmount + (this.secondRate / 100.0 * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]));
                }
                else if (this.secondBasis == 2)
                {
                    this.secondAmount = this.secondAmount + (this.secondRate * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374601142)]));
                }
            }

            if (this.thirdMode == 1)
            {
                if (this.thirdBasis == 1)
                {
                    this.thirdAmount = this.thirdAmount + (this.thirdRate / 100.0 * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]));
                }
                else if (this.thirdBasis == 2)
                {
                    this.thirdAmount = this.thirdAmount + (this.thirdRate * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374601142)]));
                }
            }

            if (this.fourthMode == 1)
            {
                if (this.fourthBasis == 1)
                {
                    this.fourthAmount = this.fourthAmount + (this.fourthRate / 100.0 * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]));
                }
                else if (this.fourthBasis == 2)
                {
                    this.fourthAmount = this.fourthAmount + (this.fourthRate * ValueConverter.ToDouble(dtr[StringLookup.GetString(-374601142)]));
                }
            }

        }
    }

    private void RecalculateTotals()
    {

        double total;
        double subtotal;
        double netAmount;
        double taxAmount;
        double paidTotal;
        double paidAmount;

        DataTable dtDisplay = (DataTable)itemsGrid.DataSource;
        subtotal = 0;
        netAmount = 0.0;
        double additional = 0.0;
        double lineTaxSum = 0.0;
        total = 0;
        paidTotal = 0;
        taxAmount = 0;
        paidAmount = 0;
        this.totalQuantity = 0.0;
        this.totalNet = 0.0;
        // With no data source the method returns after zeroing totalQuantity and totalNet. The
        // editors keep their old values, and the amounts are not recalculated.
        if (dtDisplay == null)
            return;
        foreach (DataRow dtr in dtDisplay.Rows)
        {
            subtotal += ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]);
            this.totalQuantity = this.totalQuantity + ValueConverter.ToDouble(dtr[StringLookup.GetString(-374601142)]);
            this.totalNet = this.totalNet + ValueConverter.ToDouble(dtr[StringLookup.GetString(-374446797)]);
            lineTaxSum = lineTaxSum + (ValueConverter.ToDouble(dtr[StringLookup.GetString(-374600381)]) * (ValueConverter.ToDouble(dtr[StringLookup.GetString(-374436580)]) / 100));
        }

        subtotal = Math.Round(subtotal, AppSettings.DecimalPlaces);
        Convert.ToDouble(this.amountEdit.EditValue);
        this.subtotalEdit.EditValue = subtotal;
        this.quantityEdit2.EditValue = this.totalQuantity;

        // Only the deduction is rounded before it is subtracted. Tax is a percentage of the net
        // after the deduction: a subtotal of 100, a deduction of 10 and a rate of 5 give a net of
        // 90, tax of 4.5 and 94.5 with tax.
        netAmount = subtotal - Math.Round(Convert.ToDouble(this.deductionEdit.EditValue), AppSettings.DecimalPlaces);
        additional = Convert.ToDouble(this.additionalEdit.EditValue);
        taxAmount = Math.Round(Convert.ToDouble(this.taxRateEdit.EditValue) / 100 * netAmount, AppSettings.DecimalPlaces);
        netAmount = netAmount + taxAmount;
        this.taxEdit.EditValue = taxAmount;

        // The additional amount counts toward the total only when includeSurcharge is set, and it
        // is added after tax, so it is never taxed.
        if (this.includeSurcharge == true)
        {
            total = netAmount + additional;
        }
        else
        {
            total = netAmount;
        }
        total = Math.Round(total, AppSettings.DecimalPlaces);

        this.totalEdit.EditValue = total;

        // This sum combines the value in paidEdit with the previous balance and the pending
        // adjustment, and it is separate from paidAmount.
        paidTotal = Convert.ToDouble(this.paidEdit.EditValue) + this.previousBalance + this.pendingAdjustment;
        paidAmount = Convert.ToDouble(this.paidAmountEdit.EditValue);

        // Writes back into the field it just read: a payment at or above the total is clamped to
        // the total, and a partial amount typed by the user is kept as entered.
        if (total - paidAmount <= 0)
        {
            this.paidAmountEdit.EditValue = total;
            paidAmount = total;
        }
        else
        {
            this.paidAmountEdit.EditValue = paidAmount;
        }

        // The remainder is clamped at zero. For example, a total of 94.5, a paid amount of 50 and
        // a paidTotal of 20 leave 24.5.
        if ((total - paidAmount - paidTotal) > 0)
        {
            this.changeEdit.EditValue = total - paidAmount - paidTotal;
        }
        else
        {
            this.changeEdit.EditValue = 0;
        }
        double paid = Convert.ToDouble(this.paidEdit.EditValue);
        // The overpaid editor appears only when paidEdit is larger than what remains after
        // paidAmount, and it shows the difference. A total of 94.5, a paid amount of 90 and a paid
        // value of 10 show 5.5.
        if (paid > (total - paidAmount))
        {
            overpaidLabel.Visible = true;
            overpaidEdit.Visible = true;
            overpaidEdit.EditValue = paid - (total - paidAmount);
        }
        else
        {
            overpaidLabel.Visible = false;
            overpaidEdit.Visible = false;
            overpaidEdit.EditValue = 0;
        }

        this.UpdateStatusDisplay();
        // Discounts are recalculated after totalEdit has been written, so mode-2 percentages use
        // this total and not the previous one.
        this.RecalculateDiscounts();
        this.ReturnToDraftState();
    }

    private int GetDefaultIndex()
    {
        int num1 = this.SaveRecord(true);
        return num1;
    }
}

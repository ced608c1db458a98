/*
 * Recomputes the form's totals and four extra charges from the grid's DataTable. Recalculate sums
 * row columns, subtracts the discountEdit value and adds a percentage of the remainder taken from
 * memoEdit. When includeInactive is set it also adds the discountEdit2 value, then writes the
 * grand total into quantityEdit. It then calls RecalculateRates, which reads that grand total
 * back, so the two must run in this order. Each charge (discountRate, taxRate, freightCharge,
 * closingBalance) is set by its own Mode and Kind pair.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
    private void RecalculateRates()
    {
        //Reset service charge amounts
        if (FirstMode != 0) { discountRate = 0; }
        if (SecondMode != 0) { taxRate = 0; }
        if (ThirdMode != 0) { freightCharge = 0; }
        if (FourthMode != 0) { closingBalance = 0; }

        DataTable dt = (DataTable)dataGrid.DataSource;

        // Mode 2 works from the grand total in quantityEdit: kind 1 takes a percentage of it, and
        // any other kind uses the rate as a flat amount.
        if (FirstMode == 2)
        {
            if (FirstKind == 1) { discountRate = FirstRate / 100 * Convert.ToDouble(quantityEdit.EditValue); }
            else { discountRate = FirstRate; }
        }
        if (SecondMode == 2)
        {
            if (SecondKind == 1) { taxRate = SecondRate / 100 * Convert.ToDouble(quantityEdit.EditValue); }
            else { taxRate = SecondRate; }
        }
        if (ThirdMode == 2)
        {
            if (ThirdKind == 1) { freightCharge = ThirdRate / 100 * Convert.ToDouble(quantityEdit.EditValue); }
            else { freightCharge = ThirdRate; }
        }
        if (FourthMode == 2)
        {
            if (FourthKind == 1) { closingBalance = FourthRate / 100 * Convert.ToDouble(quantityEdit.EditValue); }
            else { closingBalance = FourthRate; }
        }

        // With no table, mode 2 charges are already set, but mode 1 charges stay at zero.
        if (dt == null) return;

        foreach (DataRow row in dt.Rows)
        {
            // Mode 1 adds up per row: kind 1 takes a percentage of one column, kind 2 multiplies
            // the rate by another column, and any other kind adds nothing.
            if (FirstMode == 1)
            {
                if (FirstKind == 1)
                    discountRate += FirstRate / 100 * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                else if (FirstKind == 2)
                    discountRate += FirstRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            }
            if (SecondMode == 1)
            {
                if (SecondKind == 1)
                    taxRate += SecondRate / 100 * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                else if (SecondKind == 2)
                    taxRate += SecondRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            }
            if (ThirdMode == 1)
            {
                if (ThirdKind == 1)
                    freightCharge += ThirdRate / 100 * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                else if (ThirdKind == 2)
                    freightCharge += ThirdRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            }
            if (FourthMode == 1)
            {
                if (FourthKind == 1)
                    closingBalance += FourthRate / 100 * ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
                else if (FourthKind == 2)
                    closingBalance += FourthRate * ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            }
        }

    }

    private void Recalculate()
    {
        //Totals
        double Total, SubTotal, GrandTotal, VatTotal;
        DataTable dt = (DataTable)dataGrid.DataSource;

        Total = 0; SubTotal = 0; VatTotal = 0; GrandTotal = 0;

        baseAmount = 0; grossWeight = 0;

        // Returns before any editor is written, so the displayed values stay as they were and
        // RecalculateRates and ReturnToEditMode are skipped.
        if (dt == null) return;

        foreach (DataRow row in dt.Rows)
        {
            Total += ValueConverter.wmi(row[StringLookup.alk(-374600381)]);

            baseAmount += ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
            grossWeight += ValueConverter.wmi(row[StringLookup.alk(-374446797)]);
            VatTotal += ValueConverter.wmi(row[StringLookup.alk(-374600381)]) * (ValueConverter.wmi(row[StringLookup.alk(-374436580)]) / 100);
        }

        // AppSettings.UserName is used as the number of decimal digits here and in the later
        // rounding steps.
        Total = Math.Round(Total, AppSettings.UserName);

        var discountV = Convert.ToDouble(totalEdit.EditValue);

        costEdit.EditValue = Total;

        // Example: Total 150 and discountEdit 50 give SubTotal 100; memoEdit 20 then gives
        // VatTotal 20 and SubTotal 120.
        SubTotal = Total - Math.Round(Convert.ToDouble(discountEdit.EditValue), AppSettings.UserName);
        GrandTotal = Convert.ToDouble(discountEdit2.EditValue);

        //Apply vat
        VatTotal = Math.Round(Convert.ToDouble(memoEdit.EditValue) / 100 * SubTotal, AppSettings.UserName);
        // VatTotal was just recomputed from memoEdit against the discounted subtotal, replacing
        // the per-row sum from the loop.
        SubTotal += VatTotal;
        unitPriceEdit.EditValue = VatTotal;

        // When includeInactive is false, the discountEdit2 value read above plays no part in the
        // grand total.
        if (includeInactive)
        {
            GrandTotal = SubTotal + GrandTotal;
        }
        else
        {
            GrandTotal = SubTotal;
        }

        GrandTotal = Math.Round(GrandTotal, AppSettings.UserName);

        quantityEdit.EditValue = GrandTotal;
        SecondSumEdit.EditValue = baseAmount;

        // Must come after the write to quantityEdit, since mode 2 charges read the grand total
        // from it.
        RecalculateRates();
        ReturnToEditMode();
    }

    private int GetValidationResult()
    {
        // Calls SaveRecord with true and returns its result unchanged.
        int result = SaveRecord(true);
        return result;
    }
}

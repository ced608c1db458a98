/*
 * Handles the allocation form's filter, grid double-click, first-shown focus and spin events, and
 * recalculates every detail row's quantity, freight parts and cost. RecalculateRows reads the
 * DataTable bound to the grid and gets a rounded quantity for each row from ledgerService. It then
 * gets freight values from allocationEngine, combines them through ValueConverter.CalculateCost,
 * and writes the results back into the same row before refreshing totals and summary. The handlers
 * share form state (includeInactive, filterCode, hasFocusedOnce, lastCategory) with the rest of
 * the partial class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class AllocationForm : XtraForm
{
    private void OnFilterClick(System.Object p_a, System.EventArgs p_b)
    {
        FilterDialog ls = new FilterDialog();
        ls.Initialize(includeInactive);
        ls.Initialize(filterCode);
        int li_result = ls.ShowFilter();
        
        // Only a result of 1 applies the dialog's choices; any other result leaves both filter
        // fields unchanged and skips the reload.
        if (li_result == 1)
        {
            includeInactive = ls.GetIncludeInactive();
            filterCode = ls.GetFilterCode();
            UpdateTotals();
            ReloadData();
        }
    }
    
    private void OnRowDoubleClick(System.Object p_a, System.EventArgs p_b)
    {
        int li_rowhandle = -1;
        string ls_store_no = string.Empty;

        //選取的列
        try
        {
            li_rowhandle = this.dataView.GetSelectedRows()[0];
            ls_store_no = this.dataView.GetRowCellValue(li_rowhandle, StringLookup.Get(-374550112))
                .ToString();
        }
        catch (System.Exception)
        {
        }

        // With no store number no detail form opens.
        if (ls_store_no.Equals(string.Empty))
        {
            return;
        }

        DetailForm li_formrightempmn = new DetailForm(ls_store_no);
        // The form is modal, so this handler waits until the detail form closes.
        li_formrightempmn.ShowDialog();
    }

    private void OnShownFocusSearch(System.Object p_a, System.EventArgs p_b)
    {
        // The flag makes only the first call move focus to the search box, so later calls leave
        // the user's focus where it is.
        if (!hasFocusedOnce)
        {
            searchEdit.Focus();
            hasFocusedOnce = true;
        }
    }

    private void OnSpinFirst(System.Object p_a, DevExpress.XtraEditors.Controls.SpinEventArgs p_e)
    {
        // Marking the spin event handled stops the editor from changing its value through spin
        // buttons or the mouse wheel; the next three handlers do the same for their editors.
        p_e.Handled = true;
    }

    private void OnSpinSecond(System.Object p_a, DevExpress.XtraEditors.Controls.SpinEventArgs p_e)
    {
        p_e.Handled = true;
    }

    private void OnSpinThird(System.Object p_a, DevExpress.XtraEditors.Controls.SpinEventArgs p_e)
    {
        p_e.Handled = true;
    }

    private void OnSpinFourth(System.Object p_a, DevExpress.XtraEditors.Controls.SpinEventArgs p_e)
    {
        p_e.Handled = true;
    }

    //刷新調撥明細 單價及轉帳成本
    private void RecalculateRows()
    {
        double ld_qty;
        string ls_goods_no;
        string ls_store_no;
        double ld_cost_price;
        double Ln_mFreight;
        double Ln_oFreight;
        double Ln_addFreight;
        double Ld_shipInternal;

        // In this recalculation mode the user must confirm with Yes; answering No leaves every row
        // untouched. OnCategoryChanged also calls this method, so a category change shows this
        // prompt too.
        if(AppSettings.RecalcMode == StringLookup.Get(-374586809))
        {
            DialogResult Lresult = MessageBox.Show(StringLookup.Get(-374767774), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (Lresult == DialogResult.No)
            {
                return;
            }
        }

        var ldt = (DataTable)this.dataGrid.DataSource;
        // When no table is bound to the grid there is nothing to recalculate.
        if (ldt == null)
        {
            return;
        }

        ld_cost_price = 0.0d;
        ld_qty = 0.0d;
        Ln_mFreight = 0.0d;
        Ln_oFreight = 0.0d;
        Ln_addFreight = 0.0d;
        Ld_shipInternal = 0.0d;
        ls_store_no = string.Empty;
        ls_goods_no = string.Empty;
        string store_type = string.Empty;
        string ls_fin_item_no = string.Empty;
        string Ls_mFreight = string.Empty;
        string Ls_category = string.Empty;
        string Ls_addFreight = string.Empty;
        string Ls_With_ShipInternal = string.Empty;

        // This lookup by the selected category sets store_type, which chooses one of the two loops
        // below.
        allocationEngine.GetFreight(Convert.ToString(this.categoryLookUp.EditValue), ls_store_no, out store_type, out Ln_mFreight, out Ln_oFreight, out Ln_addFreight, out Ld_shipInternal);
        if (store_type.Equals(StringLookup.Get(-374801649)))
        {
            this.totalEdit.EditValue = new System.Decimal(0);
            // In this branch the total field shows the first freight value from the category
            // lookup.
            this.totalEdit.EditValue = new System.Decimal(Ln_mFreight);
            foreach (DataRow ldr in ldt.Rows)
            {
                ls_store_no = ValueConverter.ToText(ldr[StringLookup.Get(-374550112)]);
                ls_goods_no = ValueConverter.ToText(ldr[StringLookup.Get(-374550140)]);
                ld_cost_price = ValueConverter.ToDouble(ldr[StringLookup.Get(-374601142)]);
                ld_qty = ValueConverter.ToDouble(ldr[StringLookup.Get(-374550213)]);
                // Resetting the freight values here means each row's per-goods freight call starts
                // from zero rather than from the previous row's results.
                Ln_mFreight = 0.0d;
                Ln_oFreight = 0.0d;
                Ln_addFreight = 0.0d;
                Ld_shipInternal = 0.0d;

                this.ledgerService.LoadRecordParts(ls_store_no, ls_goods_no, out ls_category, out ls_fin_item_no, out Ls_mFreight, out Ls_addFreight);
                // The quantity read from the row is replaced by the ledger's rounded amount,
                // computed from store, category, goods, unit cost, document type text and
                // amountEdit; a null EditValue converts to 0.
                ld_qty = this.ledgerService.FetchRoundedAmount(ls_store_no, Convert.ToString(this.categoryLookUp.EditValue), ls_goods_no, ld_cost_price, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
                allocationEngine.GetFreight(ls_store_no, ls_goods_no, this.GetAllocationContext(), ld_qty, ref Ln_mFreight, ref Ln_oFreight, ref Ln_addFreight, ref Ld_shipInternal);
                // The new cost is computed from the row's price column, the rounded quantity and
                // all four freight parts, and is then stored in its own column.
                ld_cost_price = ValueConverter.CalculateCost(ld_cost_price, ld_qty, Ln_mFreight, Ln_oFreight, Ln_addFreight, Ld_shipInternal);
                Ls_With_ShipInternal = ValueConverter.ToText(ldr[StringLookup.Get(-374597339)]);
                // Any flag value other than this one is overwritten with a fixed value; rows
                // already holding it are left as they are.
                if (!Ls_With_ShipInternal.Equals(StringLookup.Get(-374597890)))
                {
                    ldr[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
                }

                ldr[StringLookup.Get(-374550213)] = ld_qty;
                ldr[StringLookup.Get(-374521268)] = Ln_mFreight;
                ldr[StringLookup.Get(-374782358)] = Ln_oFreight;
                ldr[StringLookup.Get(-374782342)] = Ln_addFreight;
                ldr[StringLookup.Get(-374782390)] = Ld_shipInternal;
                ldr[StringLookup.Get(-374600381)] = ld_cost_price;
            }
        }
        else
        {
            // In this branch the total field stays zero.
            this.totalEdit.EditValue = new System.Decimal(0);
            foreach (DataRow ldr in ldt.Rows)
            {
                ls_store_no = ValueConverter.ToText(ldr[StringLookup.Get(-374550112)]);
                ls_goods_no = ValueConverter.ToText(ldr[StringLookup.Get(-374550140)]);
                ld_cost_price = ValueConverter.ToDouble(ldr[StringLookup.Get(-374601142)]);
                ld_qty = ValueConverter.ToDouble(ldr[StringLookup.Get(-374550213)]);

                this.ledgerService.LoadRecordParts(ls_store_no, ls_goods_no, out ls_category, out ls_fin_item_no, out Ls_mFreight, out Ls_addFreight);
                ld_qty = ledgerService.FetchRoundedAmount(ls_store_no, Convert.ToString(this.categoryLookUp.EditValue), ls_goods_no, ld_cost_price, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
                // Each row's freight is first fetched by category and store, which seeds the ref
                // values that the per-goods call below can then adjust.
                allocationEngine.GetFreight(Convert.ToString(this.categoryLookUp.EditValue), ls_store_no, out store_type, out Ln_mFreight, out Ln_oFreight, out Ln_addFreight, out Ld_shipInternal);
                allocationEngine.GetFreight(ls_store_no, ls_goods_no, this.GetAllocationContext(), ld_qty, ref Ln_mFreight, ref Ln_oFreight, ref Ln_addFreight, ref Ld_shipInternal);
                ld_cost_price = ValueConverter.CalculateCost(ld_cost_price, ld_qty, Ln_mFreight, Ln_oFreight, Ln_addFreight, Ld_shipInternal);
                // The flag column is read into the store number variable; the store number isn't
                // used again in this iteration.
                ls_store_no = ValueConverter.ToText(ldr[StringLookup.Get(-374597339)]);
                if (!ls_store_no.Equals(StringLookup.Get(-374597890)))
                {
                    ldr[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
                }

                ldr[StringLookup.Get(-374550213)] = ld_qty;
                ldr[StringLookup.Get(-374521268)] = Ln_mFreight;
                ldr[StringLookup.Get(-374782358)] = Ln_oFreight;
                ldr[StringLookup.Get(-374782342)] = Ln_addFreight;
                ldr[StringLookup.Get(-374782390)] = Ld_shipInternal;
                ldr[StringLookup.Get(-374600381)] = ld_cost_price;
            }
        }

        // Totals and summary are refreshed only after every row has been written, so the displayed
        // sums match the new row values.
        UpdateTotals();
        this.RefreshSummary();
    }

    private void OnRecalculateClick(System.Object p_a, System.EventArgs p_b)
    {
        this.RecalculateRows();
    }

    private void OnCategoryChanged(System.Object p_a, System.EventArgs p_b)
    {
        // Recalculates only in this mode and only when the trimmed category differs from the last
        // one. lastCategory is updated even when the user answers No to the prompt, so picking the
        // same category again doesn't trigger another run.
        if(AppSettings.RecalcMode == StringLookup.Get(-374586809) && !Convert.ToString(this.categoryLookUp.EditValue).Trim().Equals(lastCategory.Trim()))
        {
            this.RecalculateRows();
            lastCategory = Convert.ToString(this.categoryLookUp.EditValue).Trim();
        }
    }
}

/*
 * Releases designer components on disposal and, in a grid cell-edit handler, rewrites quantity
 * cells of gridView: Stock Taking values at or below zero become positive, and negative
 * Transfer-In or Transfer-Out values lose their sign.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.Utils;
using Npgsql;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace zenvaVan.AraclarUI;
public sealed partial class GridEditorForm : XtraForm  
{
    #region Auto Generated Code
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    } 
    #endregion

    void NormalizeCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string columnName = e.Column.FieldName;
        if (e.CellValue == null)
            return;
        if (e.CellValue == DBNull.Value)
            return;
        if (columnName.Equals("Stock Taking"))
        {
            double qty = 0.0;
            qty = Convert.ToDouble(e.CellValue);
            if (qty <= 0)
            {
                qty = Math.Abs(qty);
                // Zero becomes 1 here, so -3 is written back as 3 and 0 as 1.
                if (qty == 0) qty = 1;
                gridView.SetRowCellValue(e.RowHandle, columnName, qty);
            }
        }

        else if (columnName.Equals("Transfer-In") || columnName.Equals("Transfer-Out"))
        {
            double qty = 0.0;
            qty = Convert.ToDouble(e.CellValue);
            // Unlike Stock Taking, zero is kept for transfers; only negatives like -2 become 2.
            if (qty < 0)
            {
                qty = Math.Abs(qty);
                gridView.SetRowCellValue(e.RowHandle, columnName, qty);
            }
        }
    }
}

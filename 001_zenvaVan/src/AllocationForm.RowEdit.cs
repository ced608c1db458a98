/*
 * Edits and saves rows in the allocation grid. Focus changes decide whether one column can be
 * edited. The save handler reads the selected row's cells into an ItemRecord, combines them with
 * values from the form's editors, runs its matrix update and, on success, writes the record's
 * values back into the same row. A cell-edit handler stops the numeric cells from going negative,
 * a rate handler keeps the rate editor positive, and Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm {    
  /// <summary>
  /// A negative handle means the focus is not on a data row (for example a group row or the new
  /// item row). That case allows edits to the column, and any data row locks it.
  /// </summary>
  private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
    if (e.FocusedRowHandle < 0) {
      editableColumn.OptionsColumn.AllowEdit = true;
    }
    else {
      editableColumn.OptionsColumn.AllowEdit = false;
    }
  }  
  
  /// <summary>
  /// Uses only the first selected row. Any failure while reading cells clears the code, so the
  /// message is shown and nothing is saved. Examples are no selection, a null cell or a non-numeric
  /// value.
  /// </summary>
  private void SaveSelectedRow(object sender, EventArgs e) {
    int rowHandle = -1;
    string strCODIGO = "";
    string strNOMBRE = "";
    string strDETALLE = "";
    string strCATEGORIA = "";
    string strTALLA = "";
    double Ctv = 0;
    double Cti, Thei, Gsi, Thep, Gsp, Ctp;
    // rvp is never read from the grid, so fac_RVP always receives 0.
    double rvp = 0;
    Cti = 0; Thei = 0; Gsi = 0; Thep = 0; Gsp = 0; Ctp = 0;

    try {
      // Indexing the selection array throws when no row is selected, and the catch below turns
      // that into the empty-code case.
      rowHandle = dataView.GetSelectedRows()[0];
      strCODIGO = dataView.GetRowCellValue(rowHandle, "CODIGO").ToString();
      strNOMBRE = dataView.GetRowCellValue(rowHandle, "NOMBRE").ToString();
      strDETALLE = dataView.GetRowCellValue(rowHandle, "DETALLE").ToString();
      strCATEGORIA = dataView.GetRowCellValue(rowHandle, "CATEGORIA").ToString();
      strTALLA = dataView.GetRowCellValue(rowHandle, "TALLA").ToString();
      Ctv = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "COSTO"));
      Cti = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "BRAVADOR"));
      Thei = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "THEI"));
      Gsi = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "GSI"));
      Thep = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "THEP"));
      Gsp = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "GSP"));
      Ctp = System.Convert.ToDouble(dataView.GetRowCellValue(rowHandle, "IPOSP"));

    } catch (Exception) { strCODIGO = ""; }

    if (strCODIGO.Equals(string.Empty)) {
      String msg = String.Format(format:"No tiene productos para grabar!");
      MessageBox.Show(msg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      return;
    }

    // The record mixes the row's cells with values from the form's own fields and editors.
    ItemRecord cli = new ItemRecord(strNOMBRE, strCODIGO);
    cli.fac_TITULO(detailCaption);
    cli.fac_ACTIVO(isActive);
    cli.fac_BLOQUEADO(isLocked);
    cli.fac_CATEGORIA(strCATEGORIA);
    cli.fac_DETALLE(strDETALLE);
    cli.fac_TIPODOCUMENTO(documentTypeComboBox.EditValue.ToString());
    cli.fac_MONTO(Convert.ToDouble(amountEdit.EditValue));
    cli.fac_SUBGRUPO(Convert.ToString(categoryLookUp.EditValue));
    cli.fac_TALLA(strTALLA);
    cli.fac_COSTO(Ctv);
    cli.fac_BRAVADOR(Cti);
    cli.fac_THEI(Thei);
    cli.fac_GSI(Gsi);
    cli.fac_THEP(Thep);
    cli.fac_RVP(rvp);
    cli.fac_GSP(Gsp);
    cli.fac_IPOSP(Ctp);
    ValueConverter.FilterResult status = cli.prc_ACTUALIZA_MATRIZ();
    // Values are copied back only on Success; on any other result the row keeps what the user
    // entered, with no message.
    if (status == ValueConverter.FilterResult.Success) {
      dataView.SetRowCellValue(rowHandle, "TALLA", cli.fnc_busTALLA());
      dataView.SetRowCellValue(rowHandle, "COSTO", cli.fnc_busCOSTO());
      dataView.SetRowCellValue(rowHandle, "BRAVADOR", cli.fnc_busBRAVADOR());
      dataView.SetRowCellValue(rowHandle, "THEI", cli.fnc_busTHEI());
      dataView.SetRowCellValue(rowHandle, "GSI", cli.fnc_busGSI());
      dataView.SetRowCellValue(rowHandle, "THEP", cli.fnc_busTHEP());
      dataView.SetRowCellValue(rowHandle, "GSP", cli.fnc_busGSP());
      dataView.SetRowCellValue(rowHandle, "IPOSP", cli.fnc_busIPOSP());
      dataView.RefreshData ();
    }
  }

  private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
    string col = e.Column.FieldName;
    double dValue = 0;
    object val;
    int idx_row = e.RowHandle;

    val = e.CellValue;
    // Empty or database-null cells are left as they are.
    if (val == null) { return; }
    if (val == DBNull.Value) { return; }

    // COSTO must be strictly positive: -5 becomes 5, 0 becomes 1, and 7 is unchanged.
    if (col.Equals(value:"COSTO")) {
      dValue = System.Convert.ToDouble(val);
      if (dValue <= 0.0) {
        dValue = Math.Abs(dValue);
        if (dValue == 0) {
          dValue = 1;
        }
        dataView.SetRowCellValue(idx_row, col, dValue);
      }
    }
    else if (col.Equals(value:"GSP") || col.Equals(value:"BRAVADOR") || col.Equals(value:"THEI") || col.Equals(value:"GSI") || col.Equals(value:"THEP")) {
      // These columns only have negatives corrected, so 0 is kept. A value of -2.5 becomes 2.5 and
      // also clears isRecalcPending.
      dValue = System.Convert.ToDouble(val);
      if (dValue < 0.0) {
        dValue = Math.Abs(dValue);
        isRecalcPending = false;
        dataView.SetRowCellValue(idx_row, col, dValue);
      }
    }
  }

  private void NormalizeRateValue(object sender, EventArgs e) {
    // The rate is made non-negative, and zero becomes 1. For example, -0.3 becomes 0.3, stored
    // back as a double.
    double Valor = Math.Abs(System.Convert.ToDouble(rateEdit.EditValue));
    if (Valor <= 0) {
      rateEdit.EditValue = 1m;
    }
    else
      rateEdit.EditValue = Valor;
  }  
  /// <summary>
  /// Releases the designer-created components only when disposing is true, then lets the base form
  /// finish.
  /// </summary>
  protected override void Dispose(Boolean disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}

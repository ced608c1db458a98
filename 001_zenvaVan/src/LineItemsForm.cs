/*
 * Lets the user view and edit, in a grid, the rows of a caller-supplied table that share one sale
 * value, repricing rows through RecordGateway and keeping a running sum of their totals. The
 * constructor copies the matching rows of dt into dtPpa and a backup, takes backup and working
 * copies of dtQtd and empties it; the grid edits dtPpa, and dialogs opened from it receive dtTmp.
 * When the form closes with an Ok result, fValidate checks assigned counts against quantities,
 * then dtPpa and dtTmp are imported back into dt and dtQtd; any other result imports the backups
 * instead. Entering a row runs ValidatingEditor, CellValueChanged and ValidateRow in turn, with
 * lPpaEdit and docContext carrying state between them.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class LineItemsForm : XtraForm 
{
    #region . Constructores .
	private DataAccess dx;
	private AllocationEngine allocationEngine;
	private RecordGateway gateway;

	/// <summary>
	/// Caller-owned table: rows are read from it in pCalPpa and imported back into it on close.
	/// </summary>
	private DataTable dt;
	/// <summary>
	/// Grid data source, holding the rows of dt whose cCSSPpa field equals cSale.
	/// </summary>
	private DataTable dtPpa;
	/// <summary>
	/// Snapshot of dtPpa as loaded, imported back into dt by pRestore when the close result is not
	/// Ok.
	/// </summary>
	private DataTable dtPPaBak;
	/// <summary>
	/// Caller-owned table, emptied in pInitDtFile and refilled on close from dtTmp or dtQtdBak.
	/// </summary>
	private DataTable dtQtd;
	private DataTable dtQtdBak;
	/// <summary>
	/// Working copy of dtQtd that EntryEditorForm and CreditDialog receive and fCountAssigned
	/// counts.
	/// </summary>
	private DataTable dtTmp;

	/// <summary>
	/// True while a new row is being entered: InitNewRow sets it and ValidateRow clears it.
	/// ValidatingEditor rejects cSgnPpa input while it is false, and ValidateRow opens a dialog
	/// only while it is true.
	/// </summary>
	private bool lPpaEdit;
	private double vlrSold;
	private double vlrTot;
	private bool lEdit;
	/// <summary>
	/// Set to Ok by btnList and to Cancel by btnDelete; FormClosing restores the backups for any
	/// value but Ok.
	/// </summary>
	private ValueConverter.FilterResult closeResult;
	/// <summary>
	/// Highest numeric cPpa id among the loaded rows, incremented for each generated id. Example:
	/// loaded ids 3 and 7 leave 7 here, so the next new row's id ends in 8.
	/// </summary>
	private int nLastId;
	/// <summary>
	/// Set after a cell change so the total is summed again on the next selection change or when
	/// the grid loses focus.
	/// </summary>
	private bool lPendingCalc;
	private string cFam = string.Empty;
	private string cSale = string.Empty;
	private string cFLet = string.Empty;
	private string cTyp = string.Empty;
	private string cCSS = string.Empty;
	/// <summary>
	/// Multiplier applied to scaled quantities in fValidate, ValidateRow and btnSubmit; it comes
	/// from the lnDcto argument.
	/// </summary>
	private double nMdv = 1;
	/// <summary>
	/// Kept so Prepared_Load can apply it to btnSubmit as well as the setter.
	/// </summary>
	private bool lValidaEntrega = true;
	private string cBod = String.Empty;
	/// <summary>
	/// Carries the record fetched in ValidatingEditor over to CellValueChanged, which fills the new
	/// row from it.
	/// </summary>
	private DocumentContext docContext = new DocumentContext();
	#endregion
	#region . Metodos .
	/// <summary>
	/// Order matters: the fields read by pColsVis and pCalPpa are assigned first, pFillDtPpa
	/// creates dtPpa before pCalPpa fills it, and pInitDtFile copies dtQtd before clearing it.
	/// </summary>
	public LineItemsForm(DataTable ldtF, DataTable dthQ, string lcSale, string lcTyp, string lcSTY, string lcFamily, string lcFormula, string lcCSS, double lnPrecioFam, double lnDcto)
    {
		InitializeComponent();
		dx = new DataAccess(ConnectionSettings.MainConnectionString);
		dt = ldtF;
		dtQtd = dthQ;
		cSale = lcSale;
		cFam = lcFamily;
		grTip.EditValue = lcSTY;
		cFLet = lcFormula;
		cTyp = lcTyp;
		vlrSold = lnPrecioFam;
		nMdv = lnDcto;
		cCSS = lcCSS;
		allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		gateway = new RecordGateway(ConnectionSettings.MainConnectionString);
		pGridStart();
		pColsVis();
		pFillDtPpa();
		pCalPpa();
		pInitDtFile();
	}

	/// <summary>
	/// Returns the sum of cKteTot values that pCalcTotal keeps in cCntTxt.
	/// </summary>
	public double GetTotal()
	{
		return Convert.ToDouble(cCntTxt.EditValue);
	}

	public void SetDetailButtonVisible(bool bSwClose)
	{
		lValidaEntrega = bSwClose;
		btnSubmit.Visible = lValidaEntrega;
	}

    public void SetAdjustedAmount(double lnTot)
    {
        vlrTot = lnTot;
        cUnidTxt.EditValue = vlrTot;
    }

    /// <summary>
    /// Reads back cUnidTxt, which the user can edit unless SetAdjustedReadOnly(true) was called.
    /// </summary>
    public double GetAdjustedAmount()
    {
        vlrTot = Convert.ToDouble(cUnidTxt.EditValue);
        return vlrTot;
    }

    /// <summary>
    /// Also locks the cEstPpa column, so prices cannot be typed over while the amount box is
    /// read-only.
    /// </summary>
    public void SetAdjustedReadOnly(bool lRead)
    {
        lEdit = lRead;
        cUnidTxt.Properties.ReadOnly = lEdit;
        cEstPpa.OptionsColumn.ReadOnly = lEdit;
    }

	public bool GetAdjustedReadOnly()
	{
		lEdit = cUnidTxt.Properties.ReadOnly;
		return lEdit;
	}

    /// <summary>
    /// Stored and passed to each CreditDialog opened from ValidateRow or btnSubmit.
    /// </summary>
    public void SetDetailTitle(string lcVlr)
    {
        cBod = lcVlr;
    }

	#region . Funciones Internas .
	private void pGridStart()
	{
		ValueConverter.tcc(timeEdit);
		ValueConverter.tcc(rTeCnt);
		ValueConverter.tca(cCntPpa);
		ValueConverter.tca(cEstPpa);
		ValueConverter.tca(cKteTot);
		ValueConverter.tca(cCntTxt);
	}

	private void pColsVis()
	{
		// For this family value the cEstPpa and cKteTot columns and both summary boxes are hidden;
		// totals are still computed.
		if (cFam.Equals(StringLookup.alk(-374457006)))
		{
			cEstPpa.Visible = false;
			cKteTot.Visible = false;
			cCntTxt.Visible = false;
			label1.Visible = false;
			label3.Visible = false;
			cUnidTxt.Visible = false;
		}
		lPendingCalc = false;
	}

	/// <summary>
	/// Turned off while a new row's cSgnPpa value is entered, and turned back on at the end of
	/// ValidateRow.
	/// </summary>
	private void pSetFocusable(bool lFocus)
	{
		cCntPpa.OptionsColumn.AllowFocus = lFocus;
		cItmCnt.OptionsColumn.AllowFocus = lFocus;
		cEstPpa.OptionsColumn.AllowFocus = lFocus;
	}

    /// <summary>
    /// Both copies are taken before the clear, so dtQtdBak keeps the caller's rows for pRestore and
    /// dtTmp holds the rows the dialogs work on.
    /// </summary>
    private void pInitDtFile()
	{
		dtQtdBak = dtQtd.Copy();
		dtTmp = dtQtd.Copy();
		dtQtd.Clear();
	}

	/// <summary>
	/// Field names match the grid columns' field names; the cCntPpa, cEstPpa and cKteTot fields are
	/// typed Double so they can be multiplied and summed, and the others are string columns.
	/// dtPPaBak receives the same, still empty, schema.
	/// </summary>
	private void pFillDtPpa()
	{
		dtPpa = null;
		dtPpa = new DataTable(StringLookup.alk(-374785801));
		dtPpa.Columns.Add(StringLookup.alk(-374597164));
		dtPpa.Columns.Add(StringLookup.alk(-374801315));
		dtPpa.Columns.Add(StringLookup.alk(-374521051));
		dtPpa.Columns.Add(StringLookup.alk(-374597339));
		dtPpa.Columns.Add(StringLookup.alk(-374572288));
		dtPpa.Columns.Add(StringLookup.alk(-374550112));
		dtPpa.Columns.Add(StringLookup.alk(-374521626));
		dtPpa.Columns.Add(StringLookup.alk(-374602098));
		dtPpa.Columns.Add(StringLookup.alk(-374601142), typeof(System.Double));
		dtPpa.Columns.Add(StringLookup.alk(-374550140));
		dtPpa.Columns.Add(StringLookup.alk(-374550213), typeof(System.Double));
		dtPpa.Columns.Add(StringLookup.alk(-374600381), typeof(System.Double));
		dtPPaBak = dtPpa.Copy();
	}

	private void pCalPpa()
	{
		int nRows = 0;
		int nId = 0;

		for (int i = 0; i < dt.Rows.Count; i++)
		{
			DataRow lDrF = dt.Rows[i];
			// A row belongs to this form when its cCSSPpa field equals cSale; each match is
			// imported into both dtPpa and the backup.
			if (ValueConverter.wmh(lDrF[StringLookup.alk(-374801315)]).Equals(cSale))
			{
				nId = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(lDrF[StringLookup.alk(-374597164)])));
				dtPpa.ImportRow(lDrF);
				dtPPaBak.ImportRow(lDrF);
				nRows++;
				if (nId > nLastId)
					nLastId = nId;
			}
		}

		// Calls ValueConverter.tcb on dt once per imported row, each time with the cCSSPpa field
		// name and cSale.
		for (int i = 0; i < nRows; i++)
		{
			ValueConverter.tcb(dt, StringLookup.alk(-374801315), cSale);
		}

		grPproduct.DataSource = dtPpa;
		pCalcTotal();
	}

	/// <summary>
	/// Ok path: imports the edited grid rows into dt and the working dtTmp rows into dtQtd, which
	/// pInitDtFile left empty.
	/// </summary>
	private void pBackEdit()
	{
		if (dtPpa == null)
			return;

		foreach (DataRow drP in dtPpa.Rows)
		{
			dt.ImportRow(drP);
		}
		foreach (DataRow drQ in dtTmp.Rows)
		{
			dtQtd.ImportRow(drQ);
		}
	}

	/// <summary>
	/// Non-Ok path: imports the rows as they were loaded, so edits made in the grid and in the
	/// dialogs are dropped.
	/// </summary>
	private void pRestore()
	{
		if (dtPPaBak == null)
			return;

		foreach (DataRow drP in dtPPaBak.Rows)
		{
			dt.ImportRow(drP);
		}
		foreach (DataRow drQ in dtQtdBak.Rows)
		{
			dtQtd.ImportRow(drQ);
		}
	}

	/// <summary>
	/// Applies the first discount to the unit price, then each later positive discount to the
	/// running amount. Example: quantity 2, price 100, discounts 10 and 5 give (100 - 10) * 2 =
	/// 180, then 180 - 9 = 171. Every call in this form passes zero discounts, giving quantity *
	/// price.
	/// </summary>
	private double fCalTotal(double lnQty, double lnPrc, double lnDcto1, double lnDcto2, double lnDcto3, double lnDcto4)
	{
		double lnRes = 0;
		double lnVal = 0;

		lnVal = (lnPrc - lnDcto1 / 100 * lnPrc) * lnQty;
		if (lnDcto2 > 0)
			lnVal -= lnDcto2 / 100 * lnVal;
		if (lnDcto3 > 0)
			lnVal -= lnDcto3 / 100 * lnVal;
		if (lnDcto4 > 0)
			lnVal -= lnDcto4 / 100 * lnVal;

		lnRes = lnVal;
		return lnRes;
	}

	/// <summary>
	/// Sums every dtPpa row from scratch, so repeated calls give the same result.
	/// </summary>
	private void pCalcTotal()
	{
		double lnTot = 0;

		foreach (DataRow drP in dtPpa.Rows)
		{
			lnTot += ValueConverter.wmi(drP[StringLookup.alk(-374600381)]);
		}
		cCntTxt.EditValue = lnTot;
	}

	/// <summary>
	/// Counts dtTmp rows whose link field, the same field btnSugDose passes to ValueConverter.wmb,
	/// equals the given cPpa id.
	/// </summary>
	private int fCountAssigned(string cId)
	{
		int nCnt = 0;
		foreach (DataRow drQ in dtTmp.Rows)
		{
			if (ValueConverter.wmh(drQ[StringLookup.alk(-374801493)]).Equals(cId))
				nCnt++;
		}
		return nCnt;
	}

	/// <summary>
	/// Returns 1 after showing a single message listing every short row, or 0 when all rows pass or
	/// dtPpa is null.
	/// </summary>
	private int fValidate()
	{
		int nQty;
		string[] larVls;
		string cMsg;
		string cCod = string.Empty;
		int nErr;
		string cUnd = string.Empty;
		double lnFac = 0;
		int nRes = 0;
		int nAsg = 0;
		nQty = 0;
		nErr = 0;

		if (dtPpa == null)
			return 0;

		cMsg = StringLookup.alk(-374803429);
		foreach (DataRow drP in dtPpa.Rows)
		{
			nQty = 0;
			// Only rows with this cCodPpa value are checked.
			if (ValueConverter.wmh(drP[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
			{
				nQty = ValueConverter.wmj(drP[StringLookup.alk(-374601142)]);
				cCod = ValueConverter.wmh(drP[StringLookup.alk(-374521626)]);
				cUnd = ValueConverter.wmh(drP[StringLookup.alk(-374550140)]);
				nAsg = fCountAssigned(ValueConverter.wmh(drP[StringLookup.alk(-374597164)]));
				// The required count is quantity * unit factor * nMdv, each multiplier converted
				// with Convert.ToInt32, which rounds to nearest with ties to even (2.5 becomes 2).
				// Example: quantity 3, factor 2 and nMdv 1 need 6, so 4 assigned rows get the row
				// reported.
				lnFac = gateway.FetchScaledValue(cCod, cUnd, 1);
				nQty *= Convert.ToInt32(lnFac);
				nQty *= Convert.ToInt32(nMdv);
				if (nQty > nAsg)
				{
					larVls = new string[] {
						cMsg,
						StringLookup.alk(-374855912),
						cCod,
						StringLookup.alk(-374584579),
						ValueConverter.wmh(drP[StringLookup.alk(-374602098)]),
						StringLookup.alk(-374803366) };
					// Appends this row's cSgnPpa and cDesPpa values to the accumulated message.
					cMsg = string.Concat(larVls);
					nErr++;
				}
			}
		}
		cMsg += StringLookup.alk(-374803375);

		if (nErr > 0)
		{
			MessageBox.Show(cMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			nRes = 1;
		}
		return nRes;
	}
	#endregion
	#endregion

	#region . Eventos .
	/// <summary>
	/// A Cancel result makes FormClosing restore the backups; the form's CancelButton also points
	/// here.
	/// </summary>
	private void btnDelete_Click(object sender, EventArgs e)
	{
		closeResult = ValueConverter.FilterResult.Cancel;
		this.Close();
	}

	private void Prepared_Load(object sender, EventArgs e)
	{
		btnSubmit.Visible = lValidaEntrega;
	}

	/// <summary>
	/// An Ok result makes FormClosing validate first; a failed check cancels the close.
	/// </summary>
	private void btnList_Click(object sender, EventArgs e)
	{
		closeResult = ValueConverter.FilterResult.Ok;
		this.Close();
	}

	private void viewPproduct_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int nRow = -1;
		string cCod = string.Empty;
		string cTip = string.Empty;

		try
		{
			// Uses the first selected row. With nothing selected the index throws, the catch
			// leaves nRow at -1 and cCod empty, and btnSubmit ends up disabled.
			nRow = viewPproduct.GetSelectedRows()[0];
			cCod = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374521626)).ToString();
			cTip = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374521051)).ToString();
		}
		catch (Exception) { }

		if (nRow < 0)
			cSgnPpa.OptionsColumn.AllowEdit = true;
		else
			cSgnPpa.OptionsColumn.AllowEdit = false;

		// Flushes a total deferred by CellValueChanged.
		if (lPendingCalc)
		{
			pCalcTotal();
			lPendingCalc = false;
		}

		if (cCod.Equals(string.Empty))
		{
			btnSubmit.Enabled = false;
			return;
		}

		// btnSubmit is enabled only for rows carrying the cCodPpa value that fValidate checks.
		if (cTip.Equals(StringLookup.alk(-374582255)))
			btnSubmit.Enabled = true;
		else
			btnSubmit.Enabled = false;

		cSgnPpa.OptionsColumn.AllowEdit = false;
		// Passes the cItmCnt editor and the row's cSgnPpa value to allocationEngine.msv.
		allocationEngine.msv(rIgCnE, cCod);
	}

	private void viewPproduct_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
		int lExec;
		string cVal = string.Empty;
		string cCod = string.Empty;
		double lnPrc = 0;
		string cNom = string.Empty;
		string cDes = string.Empty;
		string cUnd = string.Empty;
		string cTip = string.Empty;
		string cAux = string.Empty;
		string column = string.Empty;

		try
        {
			column = viewPproduct.FocusedColumn.FieldName;
        }
        catch (Exception) { }

		// Only edits to the cSgnPpa field are checked. An empty value passes, and a value typed
		// outside new-row entry is rejected.
		if (column.Equals(StringLookup.alk(-374521626)))
		{
			try
			{
				cVal = e.Value.ToString().Trim();
			}
			catch (Exception) { }

			if (cVal.Equals(string.Empty))
				return;

			if (!lPpaEdit)
			{
				e.ErrorText = ValueConverter.szv;
				e.Valid = false;
				return;
			}

			lExec = gateway.FetchFirstRecordFieldsAlt(cVal, ref cCod, ref cNom, ref cDes, ref cUnd, ref lnPrc, ref cTip, ref cAux);

			// A result of 0 or 1 counts as found: the fetched fields go to docContext and the
			// editor value becomes the returned code, which CellValueChanged then pairs with the
			// rest of the record.
			if (lExec == 0 || lExec == 1)
			{
				docContext.jzh(cCod);
				docContext.jzj(cNom);
				docContext.jzk(cDes);
				docContext.jzl(cUnd);
				docContext.jzo(cTip);
				docContext.jzh(lnPrc);
				docContext.jzp(cAux);
				e.Value = cCod;
				return;
			}

			// For any other result the same key sequence is sent twice and the value is cleared
			// and marked invalid.
			SendKeys.Send(StringLookup.alk(-374598566));
			SendKeys.Send(StringLookup.alk(-374598566));
			e.ErrorText = ValueConverter.szq;
			e.Value = null;
			e.Valid = false;
		}
    }

	private void viewPproduct_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		double lnQty = 0;
		string cCod = string.Empty;
		double lnPrc = 0;
		double lnDcto = 0;
		double lnVal = 0;
		string cSal = string.Empty;
		string cId = string.Empty;
		string cTip = string.Empty;
		string cUnd = string.Empty;

		try
		{
			lnQty = Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
			lnPrc = Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
			lnDcto = Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
			cTip = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
			cCod = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521626)));
			cUnd = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
			cSal = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374801315)));
			cId = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
		}
		catch (Exception) { }

		// When the row is committed without a cSgnPpa value, it fails, the cvlrVt column gets an
		// error and a key sequence is sent.
		if (cCod.Equals(string.Empty))
		{
			GridColumn colErr = viewPproduct.Columns[StringLookup.alk(-374550112)];
			e.Valid = false;
			viewPproduct.SetColumnError(colErr, ValueConverter.szq);
			SendKeys.Send(StringLookup.alk(-374598566));
			return;
		}

		// Rows with the checked cCodPpa value get a whole quantity. On a newly entered row the
		// scaled value times nMdv goes to a dialog that works on dtTmp: EntryEditorForm for one
		// family value, CreditDialog otherwise.
		if (cTip.Equals(StringLookup.alk(-374582255)))
		{
			lnQty = Math.Floor(lnQty);
			if (lPpaEdit)
			{
				lnVal = gateway.FetchScaledValue(cCod, cUnd, lnQty);
				lnVal *= nMdv;
				if (cFam.Equals(StringLookup.alk(-374457020)))
				{
					EntryEditorForm fEntry = new EntryEditorForm(cCod, cSal, cId, lnVal, cFam, dtTmp);
					fEntry.mnk(true);
					fEntry.ShowDialog();
					// ShowDialog does not dispose the form when it closes, so Dispose is called
					// explicitly.
					fEntry.Dispose();
				}
				else
				{
					CreditDialog fCredit = new CreditDialog(cCod, cSal, cId, grTip.Text, lnVal, cFam, dtTmp);
					fCredit.ssz(true);
					fCredit.ssz(cBod);
					fCredit.ShowDialog();
					fCredit.Dispose();
				}
			}
		}

		// Negative entries are stored as positive. Example: -2.7 becomes 3 for the checked type,
		// because the floor gives -3, and 2.7 for other rows.
		lnQty = Math.Abs(lnQty);
		lnPrc = Math.Abs(lnPrc);
		lnDcto = Math.Abs(lnDcto);
		viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), lnQty);
		viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), lnPrc);
		viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), lnDcto);
		pSetFocusable(true);

		// A negative handle is the grid's new-item row, where cSgnPpa must stay editable for the
		// next entry; each row that passes the cSgnPpa check clears lPpaEdit.
		if (e.RowHandle < 0)
			cSgnPpa.OptionsColumn.AllowEdit = true;

		lPpaEdit = false;
	}

	private void viewPproduct_InitNewRow(object sender, InitNewRowEventArgs e)
	{
		string column = viewPproduct.FocusedColumn.FieldName;

		// On the new-item row, entry mode starts, and if the cursor is on cSgnPpa the other
		// editable columns lose focus until ValidateRow restores them.
		if (e.RowHandle < 0)
		{
			if (!lPpaEdit)
			{
				if (column.Equals(StringLookup.alk(-374521626)))
					pSetFocusable(false);
				lPpaEdit = true;
			}
		}
		else
		{
			lPpaEdit = false;
		}
	}

	private void viewPproduct_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction makes the grid show no message of its own for a failed row, leaving only the
        // column error set in ValidateRow.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

	private void viewProducto_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		double lnQty, lnPrc;
		string[] larVls;
		string cUnd, cCod;
		double lnTot;
		string cEst, cDes, cTip, cAux;
		object val = e.Value;
		lnQty = 0;
		lnPrc = 0;
		lnTot = 0;
		cDes = string.Empty;
		cUnd = string.Empty;
		cCod = string.Empty;
		cTip = string.Empty;
		cEst = string.Empty;
		cAux = string.Empty;
		int nId = -1;

		try
		{
			// The cTp value decides further down whether the status field is overwritten.
			cEst = viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
		}
		catch (Exception) { }

		if (e.Column.FieldName.Equals(StringLookup.alk(-374521626)))
		{
			// The cSgnPpa value was set by ValidatingEditor, so the rest of the record is read
			// from docContext.
			cCod = docContext.waz();
			cDes = docContext.jzk();
			cUnd = docContext.jzl();
			cTip = docContext.jzo();
			cAux = docContext.jzp();
			docContext.jzh();
			// Quantity stays 1 when the row has none or it cannot be read.
			lnQty = 1;

			try
			{
				lnQty = Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
				nId = Convert.ToInt32(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
			}
			catch (Exception) { }

			lnPrc = gateway.FetchRoundedAmount(cCod, cFLet, cUnd, lnQty, cCSS, vlrSold);
			string cNewId = string.Empty;

			// No positive id means a new row. Its id joins the grTip text, the code, the current
			// tick count and the next counter with a separator, so repeated codes still get
			// distinct ids.
			if (nId <= 0)
			{
				nLastId++;
				larVls = new string[] {
					grTip.Text,
					StringLookup.alk(-374586280),
					cCod,
					StringLookup.alk(-374586280),
					DateTime.Now.Ticks.ToString(),
					StringLookup.alk(-374586280),
					nLastId.ToString() };
				cNewId = string.Concat(larVls);

				// cTp gets an initial value only when empty, and the quantity and price branches
				// never overwrite that value.
				if (cEst.Equals(string.Empty))
					viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));

				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), cNewId);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374801315), cSale);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550112), cTyp);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), cDes);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), cUnd);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), lnQty);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), lnPrc);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), cTip);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), cAux);
				cSgnPpa.OptionsColumn.AllowEdit = false;
			}
			else
			{
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), cDes);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), cUnd);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), lnQty);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), lnPrc);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), cTip);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), cAux);
			}

			allocationEngine.msv(rIgCnE, cCod);
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
		{
			try
			{
				cCod = viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521626)).ToString();
				cUnd = viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)).ToString();
				// The price is fetched again because FetchRoundedAmount takes the quantity as an
				// input.
				lnQty = Math.Abs(Convert.ToDouble(val));
				lnPrc = gateway.FetchRoundedAmount(cCod, cFLet, cUnd, lnQty, cCSS, vlrSold);
				lnTot = fCalTotal(lnQty, lnPrc, 0, 0, 0, 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), lnPrc);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lnTot);

				// Unless cTp holds the value given to new rows, it is switched to a second value
				// after a quantity or price edit.
				if (!cEst.Equals(StringLookup.alk(-374597890)))
					viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
			}
			catch (Exception) { }
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213)))
		{
			try
			{
				lnPrc = Math.Abs(Convert.ToDouble(val));
				lnQty = Math.Abs(Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				lnTot = fCalTotal(lnQty, lnPrc, 0, 0, 0, 0);
				viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lnTot);

				if (!cEst.Equals(StringLookup.alk(-374597890)))
					viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
			}
			catch (Exception) { }
		}

		// Summed now and flagged so SelectionChanged or grPproduct_Leave sum again.
		pCalcTotal();
		lPendingCalc = true;
	}

	private void viewPproduct_CellValueChanging(object sender, CellValueChangedEventArgs e)
	{
		string cCod = string.Empty;
		string cUnd = string.Empty;
		string column = string.Empty;
		double lnPrc = 0;
		double lnQty = 0;

		try
		{
			cCod = Convert.ToString(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521626)));
			lnQty = Convert.ToDouble(viewPproduct.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
			column = viewPproduct.FocusedColumn.FieldName;
		}
		catch (Exception) { }

		// Rows without a cSgnPpa value are skipped.
		if (cCod.Equals(string.Empty))
			return;

		// Reprices while the cItmCnt value is still being chosen, using the new unit and the
		// current quantity.
		if (column.Equals(StringLookup.alk(-374550140)))
		{
			cUnd = e.Value.ToString();
			lnPrc = gateway.FetchRoundedAmount(cCod, cFLet, cUnd, lnQty, cCSS, vlrSold);
			viewPproduct.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), lnPrc);
		}
	}

	private void viewPproduct_RowUpdated(object sender, RowObjectEventArgs e)
	{
		pCalcTotal();
	}

	private void btnSugDose_Click(object sender, EventArgs e)
	{
		int nRow = -1;
		string cCod = string.Empty;
		string cId = string.Empty;
		string cMsg = string.Empty;

		try
		{
			nRow = viewPproduct.GetSelectedRows()[0];
			cCod = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374521626)).ToString();
			cId = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374597164)).ToString();
		}
		catch (Exception) { }

		if (cCod.Equals(string.Empty))
			return;

		// Deletes the first selected row after confirmation, passes its cPpa id with dtTmp to
		// ValueConverter.wmb, then sums again.
		cMsg = string.Format(StringLookup.alk(-374598552), cCod);
		if (MessageBox.Show(cMsg, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			viewPproduct.DeleteRow(nRow);
			ValueConverter.wmb(dtTmp, cId, StringLookup.alk(-374801493));
			pCalcTotal();
		}
	}

	/// <summary>
	/// Opens the same dialogs as ValidateRow for an already entered row, with the quantity scaled
	/// for the row's unit and multiplied by nMdv.
	/// </summary>
	private void btnSubmit_Click(object sender, EventArgs e)
    {
		int nRow = -1;
		string cCod = string.Empty;
		double lnVal = 0;
		string cMsg = string.Empty;
		string cSal = string.Empty;
		string cId = string.Empty;
		string cTip = string.Empty;
		string cUnd = string.Empty;
		double lnQty = 0;

		try
		{
			nRow = viewPproduct.GetSelectedRows()[0];
			cCod = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374521626)).ToString();
			cSal = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374801315)).ToString();
			cId = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374597164)).ToString();
			cUnd = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374550140)).ToString();
			cTip = viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374521051)).ToString();
			lnQty = Convert.ToDouble(viewPproduct.GetRowCellValue(nRow, StringLookup.alk(-374601142)));
		}
		catch (Exception) { }

		// With no row selected, a message is shown instead.
		if (cCod.Equals(string.Empty))
		{
			cMsg = string.Format(StringLookup.alk(-374805342));
			MessageBox.Show(cMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		if (cTip.Equals(StringLookup.alk(-374582079)))
		{
			cMsg = string.Format(StringLookup.alk(-374805353));
			MessageBox.Show(cMsg, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		lnVal = gateway.FetchScaledValue(cCod, cUnd, lnQty);
		lnVal *= nMdv;

		if (cFam.Equals(StringLookup.alk(-374457020)))
		{
			EntryEditorForm fEntry = new EntryEditorForm(cCod, cSal, cId, lnVal, cFam, dtTmp);
			fEntry.mnk(true);
			fEntry.ShowDialog();
			fEntry.Dispose();
			return;
		}

		CreditDialog fCredit = new CreditDialog(cCod, cSal, cId, grTip.Text, lnVal, cFam, dtTmp);
		fCredit.ssz(true);
		fCredit.ssz(cBod);
		fCredit.ShowDialog();
		fCredit.Dispose();
    }

	private void grPproduct_KeyDown(object sender, KeyEventArgs e)
	{
		// The Delete key goes through the same confirmation as btnSugDose.
		if (e.KeyCode == Keys.Delete)
			btnSugDose_Click(null, null);
	}

	private void Prepared_KeyDown(object sender, KeyEventArgs e)
	{
		// With KeyPreview on, Return outside the grid is replaced by a sent key sequence;
		// grPproduct_Enter turns KeyPreview off so the grid receives Return itself.
		if (e.KeyCode == Keys.Return)
			SendKeys.Send(StringLookup.alk(-374573042));
	}

	private void grPproduct_Enter(object sender, EventArgs e)
	{
		this.KeyPreview = false;
	}

	private void grPproduct_Leave(object sender, EventArgs e)
	{
		// Restores form-level key handling and flushes a pending total.
		this.KeyPreview = true;
		if (lPendingCalc)
		{
			pCalcTotal();
			lPendingCalc = false;
		}
	}

	private void Prepared_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (closeResult == ValueConverter.FilterResult.Ok)
		{
			int nRes = fValidate();
			if (nRes == 1)
			{
				// Keeps the form open after a failed check; closeResult stays Ok, so the next
				// close validates again.
				e.Cancel = true;
				return;
			}
			pBackEdit();
			return;
		}
		pRestore();
	}

	private void viewPproduct_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		// Blocks the grid's context menu.
		e.Allow = false;
	}

	private void viewPproduct_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		// cSgnPpa can be edited only on the new-item row, so rows already entered cannot change
		// their cSgnPpa value.
		if (e.FocusedRowHandle < 0)
		{
			cSgnPpa.OptionsColumn.AllowEdit = true;
			return;
		}
		cSgnPpa.OptionsColumn.AllowEdit = false;
	}
	#endregion
}

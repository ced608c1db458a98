/*
 * Handles the events of a document-entry form whose grid holds line rows and whose header editors
 * hold a percent, an amount and several other values. Cell validation resolves an entered code and
 * copies its details into codeGenerator. Row initialisation and row validation set and clear the
 * shared hasChanges flag, and that flag decides whether a code may be typed at all. Header editors
 * are forced non-negative and then call RecalculateTotals, while lookup and picker handlers update
 * dependent editors and call ReturnToEditMode. RecalculateLines reprices each row of the grid's
 * DataTable. Key handlers map shortcut keys to the form's button handlers, and many small handlers
 * only choose which report ValueConverter treats as active.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm : XtraForm
{
	/// <summary>
	/// Only the column matching the first lookup key is really checked. An empty entry passes, and
	/// any entry is rejected while hasChanges is false. Otherwise LoadRecordDetailsSimple fills the
	/// ref locals, and a result of 0 or 1 accepts them. Two other columns only set isChangeAllowed.
	/// </summary>
	private void ValidateGridValue(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string fColumnName = string.Empty;
		string fValue = string.Empty;
		int fResult;
		int RowIndex = -1;
		double price = 0d;
		string code = string.Empty;
		string name = string.Empty;
		string unit = string.Empty;
		string group = string.Empty;
		string category = string.Empty;
		string taxCode = string.Empty;
		string location = string.Empty;
		string batch = string.Empty;
		// With no focused column or no selected row (an empty array from GetSelectedRows), the
		// exception is swallowed and fColumnName keeps its default.
		try
		{
			fColumnName = gridView.FocusedColumn.FieldName;
			RowIndex = gridView.GetSelectedRows()[0];
		}
		catch (Exception) {}

		if (fColumnName.Equals(StringLookup.Get(-374550112)))
		{
			// A null e.Value throws on ToString and leaves fValue empty, so the next check treats
			// it as a blank entry and lets it through.
			try
			{
				fValue = e.Value.ToString().Trim();
			}
			catch (Exception) {}
			if ((fValue.ToString().Equals(string.Empty)))
			{
				return;
			}
			// HandleInitNewRow sets hasChanges only for a negative (new-item) row handle, and
			// ValidateRow clears it. A code is therefore accepted here only while a new row is
			// being filled in.
			if (!(hasChanges))
			{
				e.ErrorText = ValueConverter.EntryNotAllowedMessage;
				e.Valid = false;
				return;
			}
			// On success the ref values are pushed into codeGenerator, and the cell keeps the code
			// returned by the lookup rather than the text typed.
			fResult = timeSource.LoadRecordDetailsSimple(fValue, imageEdit, statusLabel, ref code, ref name, ref unit, ref group, ref price, ref category, ref taxCode, ref location, ref batch);
			if (fResult == 0 || fResult == 1)
			{
				codeGenerator.SetCode(code);
				codeGenerator.SetName(name);
				codeGenerator.SetUnit(unit);
				codeGenerator.SetGroup(group);
				codeGenerator.SetCategory(category);
				codeGenerator.SetPrice(price);
				codeGenerator.SetTaxCode(taxCode);
				codeGenerator.SetLocation(location);
				codeGenerator.SetBatch(batch);
				e.Value = code;
				return;
			}
			// Any result other than 0 or 1 sends the same key string twice, then clears the cell
			// and reports the invalid-entry message.
			SendKeys.Send(StringLookup.Get(-374598566));
			SendKeys.Send(StringLookup.Get(-374598566));
			e.ErrorText = ValueConverter.InvalidEntryMessage;
			e.Value = null;
			e.Valid = false;
			return;
		}
		// Edits to either of these two columns set isChangeAllowed. Nothing in this handler resets
		// it.
		if (fColumnName.Equals(StringLookup.Get(-374550213)) || fColumnName.Equals(StringLookup.Get(-374521268)))
		{
			isChangeAllowed = true;
		}
	}

	/// <summary>
	/// A negative handle marks the new-item row. The first time it starts, hasChanges becomes true,
	/// and SetColumnFocus(false) runs only if focus is in the code column. Later calls see the flag
	/// already true and skip both steps until it is cleared. A non-negative handle clears the flag.
	/// </summary>
	private void HandleInitNewRow(object sender, InitNewRowEventArgs e)
	{
		string fColumnName = string.Empty;
		fColumnName = gridView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!hasChanges)
			{
				if (fColumnName.Equals(StringLookup.Get(-374550112)))
				{
					SetColumnFocus(false);
				}
				hasChanges = true;
			}
		}
		else
		{
			hasChanges = false;
		}
	}

	/// <summary>
	/// Rejects the row when its code is empty, then writes absolute values back. For a quantity of
	/// -2.7 in a row whose unit type matches the whole-unit key, Floor gives -3 and Abs gives 3, so
	/// flooring happens before the sign is dropped.
	/// </summary>
	private void ValidateRow(object sender, ValidateRowEventArgs e)
	{
		Double fQty = 0;
		Double fUnitPrice = 0;
		Double fDiscAmt = 0;
		String fUnitType = string.Empty;
		String fProdCode = string.Empty;

		// Price is read first. If a conversion throws (for example on DBNull), the later reads are
		// skipped and keep 0 or empty, so the empty code then rejects the row.
		try
		{
			fUnitPrice = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
			fDiscAmt = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
			fUnitType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
			fProdCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			fQty = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
		} catch (Exception) {}

		// Marking the row invalid does not return: the normalisation, the write-back and the
		// clearing of hasChanges below still run.
		if (fProdCode.Equals(string.Empty))
		{
			e.Valid = false;
			SendKeys.Send(StringLookup.Get(-374598566));
		}
		if (fUnitType.Equals(StringLookup.Get(-374582255)))
		{
			fQty = Math.Floor(fQty);
		}
		fQty = Math.Abs(fQty);
		fUnitPrice = Math.Abs(fUnitPrice);
		fDiscAmt = Math.Abs(fDiscAmt);

		// All three values written are non-negative. Cells whose read was skipped by an exception
		// are overwritten with 0.
		gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), (double) fQty);
		gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), (double) fUnitPrice);
		gridView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), (double) fDiscAmt);

		SetColumnFocus(true);

		// Editing of valueColumn is enabled again only after the new-item row validates.
		if (e.RowHandle < 0)
		{
			valueColumn.OptionsColumn.AllowEdit = true;
		}

		hasChanges = false;
	}

	/// <summary>
	/// lengthEditor holds a percent of weightEditor's value, so the amount is percent / 100 ×
	/// total. For example, 10 and 250 give 25, which is rounded to AppSettings.UserName decimals
	/// and shown in widthEditor.
	/// </summary>
	private void RecalculateAmount(object sender, EventArgs e)
	{
		// The percent is written back as its absolute value, so the editor itself shows the
		// corrected number.
		lengthEditor.EditValue = Math.Abs(Convert.ToDouble(lengthEditor.EditValue));
		double amount = Convert.ToDouble(lengthEditor.EditValue) / 100d * Convert.ToDouble(weightEditor.EditValue);
		widthEditor.EditValue = Math.Round(amount, AppSettings.UserName);
		RecalculateTotals();
	}

	/// <summary>
	/// Forces the rate editor non-negative, then refreshes the totals.
	/// </summary>
	private void NormalizeRate(object sender, EventArgs e)
	{
		remarksEditor.EditValue = Math.Abs(Convert.ToDouble(remarksEditor.EditValue));
		RecalculateTotals();
	}

	/// <summary>
	/// The reverse of RecalculateAmount: 25 of 250 gives 10 percent. A zero amount resets the
	/// percent to 0 and skips the division; a zero total with a positive amount also gives 0.
	/// </summary>
	private void UpdatePercentFromAmount(object sender, EventArgs e)
	{
		widthEditor.EditValue = Math.Abs(Convert.ToDouble(widthEditor.EditValue));
		double amount = Convert.ToDouble(widthEditor.EditValue);
		if (amount > 0d)
		{
			double total = Convert.ToDouble(weightEditor.EditValue);
			double percent = total != 0d ? amount / total * 100d : 0d;
			lengthEditor.EditValue = percent;
		}
		else
		{
			lengthEditor.EditValue = 0m;
		}
		RecalculateTotals();
	}

	private void SetCurrentTime(object sender, EventArgs e)
	{
		// Fills the reference text with the current local time in a lookup format.
		referenceEdit.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
	}

	/// <summary>
	/// While adding or editing, asks Yes/No/Cancel. Yes saves and still cancels the close, so the
	/// form stays open. Cancel just keeps it open. No lets it close, and in Add mode it first calls
	/// SaveDocument(false). Because Yes and Cancel return early, the default report is restored
	/// only when the close goes ahead.
	/// </summary>
	private void ConfirmClose(object sender, FormClosingEventArgs e)
	{
		if (editMode == EditMode.Edit || editMode == EditMode.Add)
		{
			var message = string.Format(StringLookup.Get(-374598721), codeEditor.EditValue);
			var confirm = MessageBox.Show(message, AppInfo.UserMessage,
			                              MessageBoxButtons.YesNoCancel,
			                              MessageBoxIcon.Question);

			if (confirm == System.Windows.Forms.DialogResult.Yes)
			{
				SaveRecord();
				e.Cancel = true;
				return;
			}
			if (confirm == System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (confirm == System.Windows.Forms.DialogResult.No && editMode == EditMode.Add)
			{
				SaveDocument(false);
			}
		}

		ValueConverter.SetActiveReport(ValueConverter.DefaultReport);
	}

	/// <summary>
	/// Shows ItemPickerForm modally for the trimmed document code and disposes it. Nothing is read
	/// back from it.
	/// </summary>
	private void OpenNotesDialog(object sender, EventArgs e)
	{
		string code = codeEditor.Text.Trim();
		ItemPickerForm exForm = new ItemPickerForm(code, currentUser);
		exForm.ShowDialog();
		exForm.Dispose();
	}

	private void ApplyLookupValue(object sender, EventArgs e)
	{
		// The amount is resolved from the status text, and the rows are then recalculated with it.
		amountEdit.EditValue = controlBinder.ResolveAmount(statusEditor.Text);
		RecalculateRows();
	}

	/// <summary>
	/// This handler and the next four only return the form to edit mode.
	/// </summary>
	private void RefreshSummary(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void RefreshGrid(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	/// <summary>
	/// Status and description always follow the category, and the subcategory follows it only when
	/// that setting is on. Lines are repriced only under this price-mode key and only when the
	/// category text differs from selectedCategoryText. The stored text is updated afterwards, so
	/// the same category does not reprice twice.
	/// </summary>
	private void OnLookupChanged(object sender, EventArgs e)
	{
		statusEditor.EditValue = controlBinder.ResolveStatus(Convert.ToString(categoryLookUp.EditValue));
		descriptionEdit.Text = controlBinder.ResolveDescription(Convert.ToString(categoryLookUp.EditValue));
		if (AppSettings.UseSubcategoryLookup.Equals(true))
		{
			subcategoryLookUp.EditValue = controlBinder.ResolveSubcategory(Convert.ToString(categoryLookUp.EditValue));
		}
		if (AppSettings.PriceMode.Equals(StringLookup.Get(-374582375)) && !Convert.ToString(categoryLookUp.EditValue).Trim().Equals(selectedCategoryText.Trim()))
		{
			RecalculateLines();
			selectedCategoryText = Convert.ToString(categoryLookUp.EditValue).Trim();
		}
		ReturnToEditMode();
	}

	private void EnsureQuantityPositive(object sender, EventArgs e)
	{
		if (Convert.ToDouble(amountEdit.EditValue) <= 0d)
		{
			amountEdit.EditValue = 1m;
		}
		RecalculateRows();
		ReturnToEditMode();
	}

	private void OnFilterChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnTypeChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	/// <summary>
	/// Forces the discount editor non-negative and recalculates the totals.
	/// </summary>
	private void NormalizeDiscount(object sender, EventArgs e)
	{
		tagEditor.EditValue = Math.Abs(Convert.ToDouble(tagEditor.EditValue));
		RecalculateTotals();
	}

	/// <summary>
	/// Forces the tax editor non-negative and recalculates the totals.
	/// </summary>
	private void NormalizeTax(object sender, EventArgs e)
	{
		lowerLimitEditor.EditValue = Math.Abs(Convert.ToDouble(lowerLimitEditor.EditValue));
		RecalculateTotals();
	}

	/// <summary>
	/// Return sends a key string and does nothing more, since it has no case below. F11 and F12 are
	/// marked handled even when their button is disabled, while the other keys are not. Each
	/// shortcut acts only when the button it checks is enabled.
	/// </summary>
	private void HandleKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringLookup.Get(-374573042));
		}
		switch (e.KeyCode)
		{
			case Keys.F9:
				if (deleteButton.Enabled)
				{
					HandleCancelClick(null, null);
				}
				break;
			case Keys.F11:
				e.Handled = true;
				if (reviewButton.Enabled)
				{
					HandleRefreshClick(null, null);
				}
				break;
			case Keys.F12:
				e.Handled = true;
				if (primaryButton.Enabled)
				{
					HandleSaveClick(null, null);
				}
				break;
			case Keys.P:
				if (e.Control && editRowButton.Enabled)
				{
					OpenNotesDialog(null, null);
				}
				break;
			case Keys.End:
				if (e.Control)
				{
					HandleCloseClick(null, null);
				}
				else if (lengthEditor.Enabled)
				{
					lengthEditor.Focus();
				}
				break;
			case Keys.F7:
				if (closeButton.Enabled)
				{
					SaveRecord(null, null);
				}
				break;
			// Page Down toggles focus between the grid and endDateEditor. Page Up always returns
			// to codeEditor.
			case Keys.Next:
				if (!itemGrid.Focused)
				{
					itemGrid.Focus();
				}
				else
				{
					endDateEditor.Focus();
				}
				break;
			case Keys.Prior:
				codeEditor.Focus();
				break;
		}
	}

	/// <summary>
	/// A result of 1 rebinds the category lookup, sets the picked code and resolves its status. Any
	/// other result clears the lookup.
	/// </summary>
	private void PickLookupItem(object sender, EventArgs e)
	{
		ItemPicker fForm = new ItemPicker();
		int fRESULT = fForm.ShowPicker();
		if (fRESULT == 1)
		{
			controlBinder.BindLookup(categoryLookUp, StringLookup.Get(-374476925));
			categoryLookUp.EditValue = fForm.GetSelectedCode();
			statusEditor.EditValue = controlBinder.ResolveStatus(fForm.GetSelectedCode());
			ReturnToEditMode();
			return;
		}
		categoryLookUp.EditValue = string.Empty;
	}

	/// <summary>
	/// Delete runs the delete handler and then still falls through to HandleKeyDown. Page Down goes
	/// straight to endDateEditor and returns, bypassing the toggle in HandleKeyDown.
	/// </summary>
	private void HandleGridKeys(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			HandleDeleteClick(null, null);
		}
		if (e.KeyCode == Keys.Next)
		{
			endDateEditor.Focus();
			return;
		}
		HandleKeyDown(sender, e);
	}

	/// <summary>
	/// This handler and those below it, up to OpenExtraReport, only choose which report
	/// ValueConverter treats as active.
	/// </summary>
	private void OpenSettingsReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.SettingsReport);
	}

	private void OpenLedgerReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.LedgerReport);
	}

	private void OpenSummaryReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.SummaryReport);
	}

	private void OpenAuditReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.AuditReport);
	}

	private void OpenStatementReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.StatementReport);
	}

	private void OpenAgingReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.AgingReport);
	}

	/// <summary>
	/// Turning off KeyPreview stops the form from seeing keys before its controls while the preview
	/// report is active. RestoreKeyPreview turns it back on.
	/// </summary>
	private void OpenPrintPreview(object sender, EventArgs e)
	{
		base.KeyPreview = false;
		ValueConverter.SetActiveReport(ValueConverter.PrintPreviewReport);
	}

	private void RestoreKeyPreview(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		// If isRefreshing was set, the totals are recalculated once and the flag is cleared.
		if (isRefreshing)
		{
			RecalculateTotals();
			isRefreshing = false;
		}
	}

	private void OpenJournalReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.JournalReport);
	}

	private void OpenBalanceReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.BalanceReport);
	}

	private void OpenTrialReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.TrialReport);
	}

	private void OpenCashReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.CashReport);
	}

	private void OpenBankReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.BankReport);
	}

	private void OpenPurchaseReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.PurchaseReport);
	}

	private void HandleNoOp(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// This handler and the four after it all select the same ItemReport.
	/// </summary>
	private void OpenItemReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ItemReport);
	}

	private void OpenItemListReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ItemReport);
	}

	private void OpenItemStockReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ItemReport);
	}

	private void OpenItemSalesReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ItemReport);
	}

	private void OpenItemPurchaseReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ItemReport);
	}

	/// <summary>
	/// These six handlers set an empty active report.
	/// </summary>
	private void ClearReportOne(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void ClearReportTwo(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void ClearReportThree(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void ClearReportFour(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void ClearReportFive(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void ClearReportSix(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(string.Empty);
	}

	private void OpenExtraReport(object sender, EventArgs e)
	{
		ValueConverter.SetActiveReport(ValueConverter.ExtraReport);
	}

	/// <summary>
	/// NoAction stops the grid from showing its own error for a rejected row.
	/// </summary>
	private void SuppressInvalidRow(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// Page Down moves focus to endDateEditor.
	/// </summary>
	private void FocusNextField(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Next)
		{
			endDateEditor.Focus();
		}
	}

	/// <summary>
	/// Recalculates the totals for each row event the grid raises here.
	/// </summary>
	private void ShowDetailsOnRow(object sender, RowObjectEventArgs e)
	{
		RecalculateTotals();
	}

	private void OnCustomerChanged(object sender, EventArgs e)
	{
		// previousValue tracks the subcategory. EditDetails hands it to the dialog and writes it
		// back.
		previousValue = subcategoryLookUp.EditValue.ToString();
		CalculateAdjustments();
		ReturnToEditMode();
	}

	/// <summary>
	/// A result of 1 rebinds the subcategory lookup and sets the picked code. Any other result
	/// clears it.
	/// </summary>
	private void PickCustomer(object sender, EventArgs e)
	{
		CustomerPicker fForm = new CustomerPicker();
		int fRESULT = fForm.ShowPicker();
		if (fRESULT == 1)
		{
			controlBinder.BindLookup(subcategoryLookUp, StringLookup.Get(-374476902));
			subcategoryLookUp.EditValue = fForm.GetSelectedCode();
			ReturnToEditMode();
			return;
		}
		subcategoryLookUp.EditValue = string.Empty;
	}

	/// <summary>
	/// Recomputes the amount from the new percent.
	/// </summary>
	private void OnPercentChanged(object sender, EventArgs e)
	{
		RecalculateAmount(null, null);
	}

	/// <summary>
	/// Copies eight fields into the dialog. Only a result of 1 copies all eight back, then sets the
	/// subcategory from previousValue and recalculates the adjustments.
	/// </summary>
	private void EditDetails(object sender, EventArgs e)
	{
		DetailsDialog fForm = new DetailsDialog();
		fForm.SetReadOnly(false);
		fForm.SetPreviousValue(previousValue);
		fForm.SetExtraCodeOne(extraCodeOne);
		fForm.SetExtraCodeTwo(extraCodeTwo);
		fForm.SetExtraCodeThree(extraCodeThree);
		fForm.SetAmountOne(amountOne);
		fForm.SetAmountTwo(amountTwo);
		fForm.SetAmountThree(amountThree);
		fForm.SetAmountFour(amountFour);
		int fRESULT = fForm.ShowEditor();
		if (fRESULT == 1)
		{
			previousValue = fForm.GetPreviousValue();
			extraCodeOne = fForm.GetExtraCodeOne();
			extraCodeTwo = fForm.GetExtraCodeTwo();
			extraCodeThree = fForm.GetExtraCodeThree();
			amountOne = fForm.GetAmountOne();
			amountTwo = fForm.GetAmountTwo();
			amountThree = fForm.GetAmountThree();
			amountFour = fForm.GetAmountFour();
			subcategoryLookUp.EditValue = previousValue;
			CalculateAdjustments();
			ReturnToEditMode();
		}
	}

	/// <summary>
	/// The approval flag changes only on a result of 1, which also refreshes the totals.
	/// </summary>
	private void EditOptions(object sender, EventArgs e)
	{
		FilterDialog fForm = new FilterDialog();
		fForm.SetApproved(isApproved);
		int fRESULT = fForm.ShowFilter();
		if (fRESULT == 1)
		{
			isApproved = fForm.IsApproved();
			RecalculateTotals();
			ReturnToEditMode();
		}
	}

	/// <summary>
	/// Takes the code from the first selected row. With no selection or a null cell the code stays
	/// empty and no form opens.
	/// </summary>
	private void OpenItemDetail(object sender, EventArgs e)
	{
		int RowIndex = -1;
		string strCode = string.Empty;

		try
		{
			RowIndex = gridView.GetSelectedRows()[0];
			strCode = gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374550112)).ToString();
		}
		catch (Exception) {}

		if (strCode.Equals(string.Empty))
		{
			return;
		}

		DetailForm fForm = new DetailForm(strCode);
		fForm.ShowDialog();
	}

	/// <summary>
	/// The total passed to LineItemsForm is the stored unit value for the code and unit times the
	/// quantity, so 12.5 × 4 gives 50. The adjusted amount the dialog returns is written into the
	/// price column after it closes.
	/// </summary>
	private void EditLine(object sender, EventArgs e)
	{
		int RowIndex = -1;
		LineItemsForm fForm;
		string strCode = string.Empty;
		double fAdjusted = 0d;
		string fLineType = string.Empty;
		string _msg = string.Empty;
		string fCategory = string.Empty;
		string fUnit = string.Empty;
		double fAmount = 0d;
		double fQty = 0d;
		double fTotal = 0d;
		string fDocCode = codeEditor.Text;

		try
		{
			RowIndex = gridView.GetSelectedRows()[0];
			strCode = gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374550112)).ToString();
			fAdjusted = ValueConverter.ToDouble(gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374550213)));
			fLineType = gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374597164)).ToString();
			fQty = Convert.ToDouble(gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374601142)));
			fCategory = Convert.ToString(categoryLookUp.EditValue);
			fUnit = gridView.GetRowCellValue(RowIndex, StringLookup.Get(-374550140)).ToString();
			fAmount = Convert.ToDouble(amountEdit.EditValue);
		}
		catch (Exception) {}

		// Only the code is checked. An exception after it was read leaves the later fields at
		// their defaults, and the dialog still opens.
		if (strCode.Equals(string.Empty))
		{
			_msg = string.Format(StringLookup.Get(-374782255), new object[0]);
			MessageBox.Show(_msg, AppInfo.UserMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		double fUnitValue = timeSource.FetchDoubleValue(strCode, fUnit);
		fTotal = fUnitValue * fQty;
		fForm = new LineItemsForm(linesTable, auxiliaryTable, fLineType, strCode, fDocCode, currentUser, fCategory, statusEditor.Text, fAmount, fTotal);
		fForm.SetDetailTitle(groupEditor.Text);
		fForm.SetDetailButtonVisible(false);
		fForm.SetAdjustedAmount(fAdjusted);
		fForm.SetAdjustedReadOnly(discountColumn.ReadOnly);
		fForm.ShowDialog();
		fAdjusted = fForm.GetAdjustedAmount();
		fForm.Dispose();
		gridView.SetRowCellValue(RowIndex, StringLookup.Get(-374550213), (object) fAdjusted);
	}

	/// <summary>
	/// Marking spin events handled stops up/down keys and the mouse wheel from changing the value.
	/// The next two handlers do the same.
	/// </summary>
	private void BlockSpinUp(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void BlockSpinDown(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void BlockSpinEdit(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnLookupLeave(object sender, EventArgs e)
	{
		// Under this price-mode key RecalculateLines asks for confirmation first.
		// selectedCategoryText is updated even when the user declines, so the same category is not
		// asked about again.
		if (AppSettings.PriceMode.Equals(StringLookup.Get(-374586809)) && !Convert.ToString(categoryLookUp.EditValue).Trim().Equals(selectedCategoryText.Trim()))
		{
			RecalculateLines();
			selectedCategoryText = Convert.ToString(categoryLookUp.EditValue).Trim();
		}
	}

	/// <summary>
	/// Net = (price − discount% × price) × quantity. For example, 20 at 10% for 3 gives (20 − 2) ×
	/// 3 = 54.
	/// </summary>
	private double CalculateNetAmount(double fQty, double fUnitPrice, double fDiscPerc, double fChargeOne, double fChargeTwo, double fChargeThree)
	{
		double fNetAmt = 0d;
		double fRowAmt = 0d;
		fRowAmt = (fUnitPrice - fDiscPerc / 100d * fUnitPrice) * fQty;
		fNetAmt = fRowAmt;
		return fNetAmt;
	}

	/// <summary>
	/// Rates are first loaded for the category with an empty product code, and the rate type
	/// returned picks the branch. One branch puts the returned percent in the header and prices
	/// rows without a line discount. The other zeroes the header percent and loads each row's own
	/// rates by product code. Totals are refreshed at the end.
	/// </summary>
	private void RecalculateLines()
	{
		double fQty = 0d;
		double fUnitPrice = 0d;
		double fDiscPerc = 0d;
		double fNetAmt = 0d;
		double fChargeOne = 0d;
		double fChargeTwo = 0d;
		double fChargeThree = 0d;
		string fProdCode = string.Empty;
		string fUnit = string.Empty;
		string fRateType = string.Empty;
		DataTable tblLines;
		DialogResult confirm;

		if (AppSettings.PriceMode.Equals(StringLookup.Get(-374586809)))
		{
			confirm = MessageBox.Show(StringLookup.Get(-374799764), AppInfo.UserMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (confirm == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
		}

		// A null data source returns before any repricing or total refresh.
		tblLines = (DataTable) itemGrid.DataSource;
		if (tblLines == null)
		{
			return;
		}

		controlBinder.LoadRates(Convert.ToString(categoryLookUp.EditValue), fProdCode, out fRateType, out fDiscPerc, out fChargeOne, out fChargeTwo, out fChargeThree);
		if (fRateType.Equals(StringLookup.Get(-374801649)))
		{
			lengthEditor.EditValue = fDiscPerc;
			foreach (DataRow row in tblLines.Rows)
			{
				fProdCode = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
				fUnit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
				fQty = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
				// Row discount and charges are zeroed in this branch, so each net amount is price
				// × quantity and the discount lives only in the header percent.
				fDiscPerc = 0d;
				fChargeOne = 0d;
				fChargeTwo = 0d;
				fChargeThree = 0d;
				fUnitPrice = timeSource.FetchRoundedAmount(fProdCode, Convert.ToString(categoryLookUp.EditValue), fUnit, fQty, statusEditor.Text, Convert.ToDouble(amountEdit.EditValue));
				fNetAmt = CalculateNetAmount(fQty, fUnitPrice, fDiscPerc, fChargeOne, fChargeTwo, fChargeThree);
				string fLineStatus = ValueConverter.ToText(row[StringLookup.Get(-374597339)]);
				// Rows whose status differs from the first key are set to the second, and rows
				// already at the first key keep their status.
				if (!fLineStatus.Equals(StringLookup.Get(-374597890)))
				{
					row[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
				}
				row[StringLookup.Get(-374550213)] = fUnitPrice;
				row[StringLookup.Get(-374521268)] = fDiscPerc;
				row[StringLookup.Get(-374600381)] = fNetAmt;
			}
		}
		else
		{
			lengthEditor.EditValue = 0m;
			foreach (DataRow row in tblLines.Rows)
			{
				fProdCode = ValueConverter.ToText(row[StringLookup.Get(-374550112)]);
				fUnit = ValueConverter.ToText(row[StringLookup.Get(-374550140)]);
				fQty = ValueConverter.ToDouble(row[StringLookup.Get(-374601142)]);
				fUnitPrice = timeSource.FetchRoundedAmount(fProdCode, Convert.ToString(categoryLookUp.EditValue), fUnit, fQty, statusEditor.Text, Convert.ToDouble(amountEdit.EditValue));
				controlBinder.LoadRates(Convert.ToString(categoryLookUp.EditValue), fProdCode, out fRateType, out fDiscPerc, out fChargeOne, out fChargeTwo, out fChargeThree);
				fNetAmt = CalculateNetAmount(fQty, fUnitPrice, fDiscPerc, fChargeOne, fChargeTwo, fChargeThree);
				string fLineStatus = ValueConverter.ToText(row[StringLookup.Get(-374597339)]);
				if (!fLineStatus.Equals(StringLookup.Get(-374597890)))
				{
					row[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
				}
				row[StringLookup.Get(-374550213)] = fUnitPrice;
				row[StringLookup.Get(-374521268)] = fDiscPerc;
				row[StringLookup.Get(-374600381)] = fNetAmt;
			}
		}
		RecalculateTotals();
	}

	private void RecalculateAll(object sender, EventArgs e)
	{
		RecalculateLines();
	}

	/// <summary>
	/// Suppresses the grid's popup menu.
	/// </summary>
	private void BlockPopupMenu(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void EditReference(object sender, EventArgs e)
	{
		// Passes the region and station codes in and reads both back only on a result of 1.
		ReferenceDialog fForm = new ReferenceDialog(StringLookup.Get(-374799985), regionCode, StringLookup.Get(-374799885), stationCode);
		int fRESULT = fForm.ShowReference();
		if (fRESULT == 1)
		{
			stationCode = fForm.GetStationCode();
			regionCode = fForm.GetRegionCode();
			ReturnToEditMode();
		}
	}

	private void ResizeNotesBox(object sender, EventArgs e)
	{
		try
		{
			// Width is the form width minus the box's left edge, the footer width and a 10-pixel
			// gap, so 900 − 120 − 300 − 10 gives 470. Any exception is ignored and the box keeps
			// its width.
			descriptionEdit.Width = base.Width - descriptionEdit.Left - footerPanel.Width - 10;
		}
		catch (Exception) {}
	}
}

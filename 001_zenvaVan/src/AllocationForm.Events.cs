/*
 * Handles the allocation form's events: it checks grid cell edits against item lookups and stock,
 * adds lines typed into the search box to ruleTable, keeps the amount and percentage editors in
 * step, maps function keys to button actions, switches help topics as focus moves, and carries
 * values into and out of the picker, input and delivery dialogs. Most handlers end by calling
 * UpdateTotals or RefreshSummary, so the totals follow each change. HandleInitNewRow sets
 * showDetailDialog and ValidateGridCell reads it. The item that code validation stores in lineInfo
 * is used again when the quantity is checked. Several enter handlers turn KeyPreview off, and
 * leave and activation handlers turn it back on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
	#region sec2
	/// <summary>
	/// Checks a grid edit according to the focused column. For the column named by
	/// StringLookup.Get(-374550112), it loads the entered value through ledgerService, copies the
	/// result into headerInfo and lineInfo, and stock-checks a quantity of 1. For the
	/// StringLookup.Get(-374601142) column, it stock-checks the new quantity. For five price and
	/// discount columns, it only sets isRecalcPending. Setting e.Valid to false keeps the cell in
	/// edit, and e.ErrorText gives the message to show.
	/// </summary>
	private void ValidateGridCell(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
	{
		string fieldName = string.Empty;
		// rowHandle stays -1 when no row is selected, and fieldName stays empty when no column is
		// focused.
		int rowHandle = -1;
		string itemCode, enteredCode, unit, itemType;
		int lookupResult;
		double price = 0;
		itemCode = string.Empty;
		string altCode = string.Empty;
		string itemName = string.Empty;
		unit = string.Empty;
		string extraInfo = string.Empty;
		itemType = string.Empty;
		enteredCode = string.Empty;
		string note = string.Empty;
		string location = string.Empty;
		codeEdit.Text.Trim();
		try
		{
			// GetSelectedRows()[0] throws when nothing is selected. The catch swallows this,
			// fieldName keeps any value it already got, and if it is still empty no branch below
			// matches, so the edit is accepted unchanged.
			fieldName = dataView.FocusedColumn.FieldName;
			rowHandle = dataView.GetSelectedRows()[0];
			dataView.GetRowCellValue(rowHandle,StringLookup.Get(-374597339)).ToString();
			dataView.GetRowCellValue(rowHandle,StringLookup.Get(-374550112)).ToString();
			dataView.GetRowCellValue(rowHandle,StringLookup.Get(-374597164)).ToString();
		}
		catch (Exception)
		{
		}
		if (fieldName.Equals(StringLookup.Get(-374550112)))
		{
			try
			{
				// A null e.Value throws here and the exception is swallowed. enteredCode stays
				// empty, so the check just below accepts the empty cell without a lookup.
				enteredCode = e.Value.ToString().Trim();
			}
			catch (Exception)
			{
			}
			if (enteredCode.ToString().Equals(string.Empty))
			{
				return;
			}
			// HandleInitNewRow clears showDetailDialog when it sees a non-negative row handle. In
			// that case the code cell is rejected with CodeLockedMessage, and lineInfo is cleared
			// so a later quantity check does not use the previous item.
			if (!showDetailDialog)
			{
				e.ErrorText = ValueConverter.CodeLockedMessage;
				e.Valid = false;
				lineInfo.Clear();
				return;
			}
			// LoadRecordDetailsSimple fills the ref outputs and returns a status. Only 0 and 1
			// count as found; every other value falls through to the not-found path at the end of
			// this branch.
			lookupResult = ledgerService.LoadRecordDetailsSimple(enteredCode, photoBox, balanceLabel, ref itemCode, ref altCode, ref itemName, ref unit, ref price, ref extraInfo, ref itemType, ref note, ref location);
			if (lookupResult == 0 || lookupResult == 1)
			{
				headerInfo.SetCode(itemCode);
				headerInfo.SetAltCode(altCode);
				headerInfo.SetName(itemName);
				headerInfo.SetUnit(unit);
				headerInfo.SetExtra(extraInfo);
				headerInfo.SetPrice(price);
				headerInfo.SetItemType(itemType);
				lineInfo.SetCode(itemCode);
				lineInfo.SetUnit(unit);
				lineInfo.SetItemType(itemType);
				headerInfo.SetNote(note);
				headerInfo.SetLocation(location);
				bool stockOk;
				// The new code is accepted only if a quantity of 1 passes the stock check for the
				// current statusCombo text. On failure a key is sent through SendKeys and the edit
				// is rejected with no ErrorText.
				stockOk = ledgerService.ConfirmQuantityChange(lineInfo.GetCode(),1,lineInfo.GetUnit(),statusCombo.Text, lineInfo.GetItemType());
				if (!stockOk)
				{
					System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
					e.Valid = false;
					return;
				}
				if (lookupResult == 0)
				{
					// Both found results write the itemCode returned by the lookup into the cell,
					// replacing the text the user typed.
					e.Value = itemCode;
					return;
				}
				e.Value = itemCode;
				return;
			}
			// Not found: the same key is sent twice, the cell is cleared to null, and
			// ItemNotFoundMessage is shown.
			System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
			System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
			e.ErrorText = ValueConverter.ItemNotFoundMessage;
			e.Value = null;
			e.Valid = false;
			return;
		}
		if (fieldName.Equals(StringLookup.Get(-374601142)))
		{
			// A null quantity skips the check. Otherwise the value is converted to double and
			// checked against the item, unit and type that lineInfo got from the last accepted
			// code.
			if (e.Value != null)
			{
				bool quantityOk = ledgerService.ConfirmQuantityChange(lineInfo.GetCode(),System.Convert.ToDouble(e.Value),lineInfo.GetUnit(),statusCombo.Text, lineInfo.GetItemType());
				if (!quantityOk)
				{
					System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374598566));
					e.Valid = false;
					return;
				}
			}
		}
		else if (fieldName.Equals(StringLookup.Get(-374550213))||fieldName.Equals(StringLookup.Get(-374521268))||fieldName.Equals(StringLookup.Get(-374782358))||fieldName.Equals(StringLookup.Get(-374782342))||fieldName.Equals(StringLookup.Get(-374782390)))
		{
			// This handler only raises the flag; nothing here recomputes the row.
			isRecalcPending = true;
		}
	}

	/// <summary>
	/// A negative e.RowHandle is treated as the new-item row. The first time this happens while
	/// showDetailDialog is false, BeginLineEntry(false) runs if the code column has focus, and the
	/// flag is then set so later new rows skip it. A non-negative handle clears the flag, and
	/// ValidateGridCell then refuses code edits.
	/// </summary>
	private void HandleInitNewRow(object sender, InitNewRowEventArgs e)
	{
		string fieldName = string.Empty;
		fieldName = dataView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!showDetailDialog)
			{
				if (fieldName.Equals(StringLookup.Get(-374550112)))
				{
					BeginLineEntry(false);
				}
				showDetailDialog = true;
			}
		}
		else
		{
			showDetailDialog = false;
		}
	}

	/// <summary>
	/// Forces discountEdit2 to be non-negative before the totals are refreshed, so a typed -5
	/// becomes 5.
	/// </summary>
	private void OnAmountEdited(object sender, System.EventArgs e)
	{
		discountEdit2.EditValue = System.Math.Abs(System.Convert.ToDouble(discountEdit2.EditValue));
		UpdateTotals();
	}

	/// <summary>
	/// Turns the percentage in totalEdit into an amount of costEdit. For example, 10 percent of 250
	/// gives 25, which is rounded to AppSettings.AmountDecimals places and written to discountEdit.
	/// The percentage is first made non-negative. OnBaseAmountEdited does the reverse calculation.
	/// </summary>
	private void OnPercentEdited(object sender, System.EventArgs e)
	{
		totalEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(totalEdit.EditValue));
		double discount = System.Convert.ToDouble(totalEdit.EditValue)/100.0f * System.Convert.ToDouble(costEdit.EditValue);
		discountEdit.EditValue = System.Math.Round(discount,AppSettings.AmountDecimals);
		UpdateTotals();
	}

	private void OnTaxEdited(object sender, System.EventArgs e)
	{
		// memoEdit gets the same non-negative treatment as the other amount editors before the
		// totals update.
		memoEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(memoEdit.EditValue));
		UpdateTotals();
	}

	/// <summary>
	/// This is the inverse of OnPercentEdited: the amount is turned back into a percentage of
	/// costEdit. For example, 25 of 250 gives 10. A zero cost gives a zero percentage.
	/// </summary>
	private void OnBaseAmountEdited(object sender, System.EventArgs e)
	{
		discountEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(discountEdit.EditValue));
		double discount = System.Convert.ToDouble(discountEdit.EditValue);
		// After Math.Abs the amount cannot be negative, so the else branch only handles zero. It
		// writes a decimal 0 into totalEdit, while the other branch writes a double.
		if (discount > 0.0f)
		{
			double cost = System.Convert.ToDouble(costEdit.EditValue);
			double percent = cost != 0 ? (discount / cost) * 100 : 0;
			totalEdit.EditValue = percent;
		}
		else
		{
			totalEdit.EditValue = 0m;
		}
		UpdateTotals();
	}

	/// <summary>
	/// Only stamps timestampLabel with the current local time, in the format string returned by
	/// StringLookup.Get(-374598738); it computes nothing.
	/// </summary>
	private void RecalculateTotals(object sender, System.EventArgs e)
	{
		timestampLabel.Text = System.DateTime.Now.ToString(StringLookup.Get(-374598738));
	}

	/// <summary>
	/// Runs its checks in order. Lacking the access right cancels the close. CheckPendingChanges
	/// returning 1 cancels it. While editing or creating a document, the user is asked
	/// Yes/No/Cancel. Yes saves but still cancels the close, so the form stays open. No on a New
	/// document discards it, and No while editing closes without saving. The help topic is reset
	/// and AuditLog is flushed only when the close goes ahead.
	/// </summary>
	private void ConfirmFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		bool allowed = permissionChecker.CheckAccess(StringLookup.Get(-374772565),PermissionChecker.AccessLevel.View,true);
		if (!allowed)
		{
			e.Cancel = true;
			return;
		}
		int pending = CheckPendingChanges();
		if (pending == 1)
		{
			e.Cancel = true;
			return;
		}
		if (editState == ValueConverter.EditMode.Edit || editState == ValueConverter.EditMode.New)
		{
			string question;
			question = string.Format(StringLookup.Get(-374598721),codeEdit.EditValue);
			System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(question,AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel,System.Windows.Forms.MessageBoxIcon.Question);
			if (answer == System.Windows.Forms.DialogResult.Yes)
			{
				SaveDocument();
				e.Cancel = true;
				return;
			}
			else if (answer == System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			else if (answer == System.Windows.Forms.DialogResult.No && editState == ValueConverter.EditMode.New)
			{
				DiscardDocument(false);
			}
		}
		ValueConverter.SetHelpTopic(ValueConverter.MainTopic);
		AuditLog.Flush();
	}

	/// <summary>
	/// Opens CategoryPickerForm. Only a result of 1 acts: categoryLookUp's list is reloaded before
	/// the picked value is assigned, and the document type for that value is then read from
	/// allocationEngine.
	/// </summary>
	private void ApplyItemSelection(object sender, System.EventArgs e)
	{
		CategoryPickerForm picker = new CategoryPickerForm();
		int selection;
		selection = picker.ShowPicker();
		if (selection == 1)
		{
			allocationEngine.LoadLookup(categoryLookUp, StringLookup.Get(-374476925));
			categoryLookUp.EditValue = picker.SelectedValue();
			documentTypeComboBox.EditValue = allocationEngine.GetDocumentType(picker.SelectedValue());
		}
	}

	/// <summary>
	/// Adds the item typed in searchEdit with the quantity from rateEdit. If ruleTable already has
	/// a row for the same item and unit, the quantity is added to that row, the row is repriced and
	/// its total is recomputed. Otherwise a new priced and discounted row is built. In both paths a
	/// failed stock check returns before the quantity and price columns are written, and the search
	/// text is kept. An unknown item shows a message box.
	/// </summary>
	private void SaveLine()
	{
		string itemCode, altCode, itemName, unit;
		double price = 0;
		itemCode = string.Empty;
		altCode = string.Empty;
		itemName = string.Empty;
		unit = string.Empty;
		string searchText;
		searchText = searchEdit.Text;
		double quantity, discountOne, discountTwo, discountThree, discountFour;
		string discountMode, itemType;
		quantity = 0;
		discountOne = 0;
		discountTwo = 0;
		discountThree = 0;
		discountFour = 0;
		discountMode = string.Empty;
		string extraInfo = string.Empty;
		itemType = string.Empty;
		int rowNumber = 0;
		string lineKey = string.Empty;
		string note = string.Empty;
		string location = string.Empty;
		// rateEdit is made non-negative first, so the quantity used below is never negative.
		rateEdit.EditValue = System.Math.Abs(System.Convert.ToDouble(rateEdit.EditValue));
		int lookupResult;
		lookupResult = ledgerService.LoadRecordDetailsSimple(searchText, photoBox, balanceLabel, ref itemCode, ref altCode, ref itemName, ref unit, ref price, ref extraInfo, ref itemType, ref note, ref location);
		if (lookupResult == 0 || lookupResult == 1)
		{
			int existingRow;
			// FindRow matches on item code and unit. It returns -1 for no match; otherwise the
			// result is used as a 1-based position, so existingRow - 1 indexes ruleTable.Rows.
			existingRow = ValueConverter.FindRow(ruleTable,StringLookup.Get(-374550112),StringLookup.Get(-374550140), itemCode, unit);
			if (existingRow == -1)
			{
				quantity = System.Convert.ToDouble(rateEdit.EditValue);
				// The price depends on the item, the customer in categoryLookUp, the unit, the
				// quantity, the document type text and amountEdit, which OnLookupChanged fills
				// with a rate.
				price = ledgerService.FetchRoundedAmount(itemCode, Convert.ToString(categoryLookUp.EditValue), unit, quantity, documentTypeComboBox.Text,System.Convert.ToDouble(amountEdit.EditValue));
				allocationEngine.GetCustomerDiscounts(Convert.ToString(categoryLookUp.EditValue), itemCode, out discountMode, out discountOne, out discountTwo, out discountThree, out discountFour);
				// When the customer's discount mode matches StringLookup.Get(-374801649), the
				// first discount is moved into totalEdit and set to zero for this line before
				// ApplyDiscounts runs.
				if (discountMode.Equals(StringLookup.Get(-374801649)))
				{
					totalEdit.EditValue = discountOne;
					discountOne = 0;
				}
				allocationEngine.ApplyDiscounts(itemCode, unit, CurrentPriceGroup(), price, ref discountOne, ref discountTwo, ref discountThree, ref discountFour);
				// rowNumber is the new line's 1-based number, for example 4 when three rows exist.
				// rowSequence is a form-wide counter that goes up even when the stock check below
				// fails. It is combined with codeEdit, accountEdit and the current tick count to
				// build lineKey.
				rowNumber = ValueConverter.RowCount(ruleTable);
				rowNumber++;
				rowSequence++;
				lineKey = codeEdit.Text + StringLookup.Get(-374586280) + accountEdit.Text + StringLookup.Get(-374586280) + System.DateTime.Now.Ticks.ToString() + StringLookup.Get(-374586280) + rowSequence.ToString();
				bool stockOk;
				stockOk = ledgerService.ConfirmQuantityChange(itemCode, quantity, unit, statusCombo.Text, itemType);
				if (!stockOk)
				{
					return;
				}
				// All column names come from StringLookup. The line total is computed once here
				// from the quantity, the price and the four discounts.
				DataRow newRow = ruleTable.NewRow();
				newRow[StringLookup.Get(-374597164)] = lineKey;
				newRow[StringLookup.Get(-374597320)] = rowNumber;
				newRow[StringLookup.Get(-374550112)] = itemCode;
				newRow[StringLookup.Get(-374602098)] = itemName;
				newRow[StringLookup.Get(-374550140)] = unit;
				newRow[StringLookup.Get(-374601142)] = quantity;
				newRow[StringLookup.Get(-374550213)] = price;
				newRow[StringLookup.Get(-374550727)] = location;
				newRow[StringLookup.Get(-374521268)] = discountOne;
				newRow[StringLookup.Get(-374782358)] = discountTwo;
				newRow[StringLookup.Get(-374782342)] = discountThree;
				newRow[StringLookup.Get(-374782390)] = discountFour;
				newRow[StringLookup.Get(-374600381)] = ValueConverter.LineTotal(quantity, price, discountOne, discountTwo, discountThree, discountFour);
				newRow[StringLookup.Get(-374436580)] = 0;
				newRow[StringLookup.Get(-374521051)] = extraInfo;
				newRow[StringLookup.Get(-374572288)] = itemType;
				// A new row starts in the state given by StringLookup.Get(-374597890). The
				// existing-row branch below compares against other state values.
				newRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374597890);
				ruleTable.Rows.Add(newRow);
				AuditLog.Write(itemName, price.ToString(StringLookup.Get(-374582079)));
				// Items whose type matches StringLookup.Get(-374582383) also get component rows
				// through AddComponentRows, linked by the same lineKey.
				if (itemType.Equals(StringLookup.Get(-374582383)))
				{
					AddComponentRows(itemCode, lineKey);
				}
				// Selects and focuses rowNumber - 1, which assumes the grid row handle equals the
				// table position. Any exception is ignored, so a failed selection does not undo
				// the added line.
				dataView.ClearSelection();
				try
				{
					dataView.SelectRow(rowNumber - 1);
					dataView.FocusedRowHandle=rowNumber - 1;
				}
				catch (Exception)
				{
				}
			}
			else
			{
				quantity = System.Convert.ToDouble(rateEdit.EditValue);
				DataRow existing = ruleTable.Rows[existingRow - 1];
				string rowState;
				rowState = ValueConverter.ToText(existing[StringLookup.Get(-374597339)]);
				// Only a row in state StringLookup.Get(-374598350) moves to
				// StringLookup.Get(-374597910); other states are left alone. This happens before
				// the stock check, so the new state stays even if that check fails.
				if (!rowState.Equals(StringLookup.Get(-374597910)))
				{
					if (rowState.Equals(StringLookup.Get(-374598350)))
					{
						existing[StringLookup.Get(-374597339)] = StringLookup.Get(-374597910);
					}
				}
				// The stock check uses the combined quantity. For example, 3 already on the line
				// plus 2 entered checks 5.
				bool stockOk = ledgerService.ConfirmQuantityChange(itemCode, quantity + ValueConverter.ToDouble(existing[StringLookup.Get(-374601142)]), unit, statusCombo.Text, itemType);
				if (!stockOk)
				{
					return;
				}
				existing[StringLookup.Get(-374601142)] = quantity + ValueConverter.ToDouble(existing[StringLookup.Get(-374601142)]);
				// The row is repriced for its new total quantity. Its stored discounts are read
				// back and used again rather than fetched from allocationEngine.
				price = ledgerService.FetchRoundedAmount(itemCode, Convert.ToString(categoryLookUp.EditValue), unit, ValueConverter.ToDouble(existing[StringLookup.Get(-374601142)]), documentTypeComboBox.Text,System.Convert.ToDouble(amountEdit.EditValue));
				AuditLog.Write(itemName, price.ToString(StringLookup.Get(-374582079)));
				existing[StringLookup.Get(-374550140)] = unit;
				existing[StringLookup.Get(-374550213)] = price;
				discountOne = ValueConverter.ToDouble(existing[StringLookup.Get(-374521268)]);
				discountTwo = ValueConverter.ToDouble(existing[StringLookup.Get(-374782358)]);
				discountThree = ValueConverter.ToDouble(existing[StringLookup.Get(-374782342)]);
				discountFour = ValueConverter.ToDouble(existing[StringLookup.Get(-374782390)]);
				existing[StringLookup.Get(-374600381)] = ValueConverter.LineTotal(ValueConverter.ToDouble(existing[StringLookup.Get(-374601142)]), price, discountOne, discountTwo, discountThree, discountFour);
			}
			UpdateTotals();
			UpdateButtons();
			// After a success, rateEdit goes back to AppSettings.DefaultQuantity only when
			// ResetQuantityMode matches StringLookup.Get(-374503003)'s sibling value
			// StringLookup.Get(-374502199). searchEdit is always cleared.
			if (AppSettings.ResetQuantityMode.Equals(StringLookup.Get(-374502199)))
			{
				rateEdit.EditValue = AppSettings.DefaultQuantity;
			}
			searchEdit.EditValue = string.Empty;
			return;
		}
		System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374778945),AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
	}

	private void OnSearchClicked(object sender, System.EventArgs e)
	{
		OpenSearchWindow();
	}

	/// <summary>
	/// AppSettings.SearchMode picks the path. One path passes the document code to SearchLauncher
	/// and starts its worker. The other shows SearchForm as a modal dialog and disposes it once the
	/// dialog closes.
	/// </summary>
	private void OpenSearchWindow()
	{
		string documentCode = codeEdit.Text.Trim();
		if (AppSettings.SearchMode == StringLookup.Get(-374503003))
		{
			SearchLauncher launcher = new SearchLauncher(documentCode);
			launcher.Dispatch();
			launcher.StartWorker();
		}
		else
		{
			SearchForm searchForm = new SearchForm(documentCode, StringLookup.Get(-374456992));
			searchForm.ShowDialog();
			searchForm.Dispose();
		}
	}

	private void OnSaveClicked(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	/// <summary>
	/// Does nothing unless AutoRateEnabled is set. For the current document type it reads a rate,
	/// jobCode and projectCode. Two other outputs both land in the throwaway variable. The rate
	/// goes into amountEdit, and the prices are then recalculated from it.
	/// </summary>
	private void OnLookupChanged(object sender, System.EventArgs e)
	{
		if (!AppSettings.AutoRateEnabled)
		{
			return;
		}
		double rate = 0;
		string unused;
		unused = string.Empty;
		allocationEngine.ReadDocumentType(documentTypeComboBox.Text, ref rate, ref jobCode, ref unused, ref projectCode, ref unused);
		amountEdit.EditValue = rate;
		RecalculatePrices();
	}

	private void ClearCustomerState(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	private void OnRefreshClicked(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	/// <summary>
	/// A new customer sets the document type and, when AutoOwnerEnabled is set, the owner. The due
	/// date is the document date plus the customer's payment days; 0 falls back to
	/// AppSettings.DefaultPaymentDays, so with a default of 30 the due date is 30 days after the
	/// document date.
	/// </summary>
	private void OnCustomerChanged(object sender, System.EventArgs e)
	{
		documentTypeComboBox.EditValue = allocationEngine.GetDocumentType(Convert.ToString(categoryLookUp.EditValue));
		if (AppSettings.AutoOwnerEnabled.Equals(true))
		{
			ownerLookUp.EditValue = allocationEngine.GetOwner(Convert.ToString(categoryLookUp.EditValue));
		}
		int paymentDays = allocationEngine.GetPaymentDays(Convert.ToString(categoryLookUp.EditValue));
		if (paymentDays.Equals(0))
		{
			documentDate = documentDateEdit.DateTime.AddDays(AppSettings.DefaultPaymentDays);
		}
		else
		{
			documentDate = documentDateEdit.DateTime.AddDays(paymentDays);
		}
		// Rows are recalculated only when ResetOnCustomerChange matches and the trimmed customer
		// differs from lastCategory. lastCategory is updated afterwards, so picking the same
		// customer again skips the recalculation.
		if (AppSettings.ResetOnCustomerChange.Equals(StringLookup.Get(-374582375)) && !Convert.ToString(categoryLookUp.EditValue).Trim().Equals(lastCategory.Trim()))
		{
			RecalculateRows();
			lastCategory = Convert.ToString(categoryLookUp.EditValue).Trim();
		}
		RefreshSummary();
	}

	/// <summary>
	/// A zero or negative amountEdit is replaced with 1 before the prices are recalculated, so
	/// FetchRoundedAmount never receives a value at or below zero from this field.
	/// </summary>
	private void OnQuantityLeave(object sender, System.EventArgs e)
	{
		if (System.Convert.ToDouble(amountEdit.EditValue) <= 0.0f)
		{
			amountEdit.EditValue = 1m;
		}
		RecalculatePrices();
		RefreshSummary();
	}

	private void OnDateChanged(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	private void OnTaxChanged(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	private void OnDiscountChanged(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	private void OnNoteChanged(object sender, System.EventArgs e)
	{
		RefreshSummary();
	}

	private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Return)
		{
			// Return sends a key through SendKeys and then still goes through ProcessShortcutKey,
			// which reports it as unhandled.
			System.Windows.Forms.SendKeys.Send(StringLookup.Get(-374573042));
		}
		bool handled = true;
		// e.Handled is only ever set when handled is false, which leaves it false. In practice
		// F11 and unlisted keys clear handled, so other keys keep their default processing.
		ProcessShortcutKey(e.KeyCode,e.Control,ref handled);
		if (!handled)
		{
			e.Handled = handled;
		}
	}

	/// <summary>
	/// F3 opens the category picker, but only while categoryButton is enabled.
	/// </summary>
	private void HandleF3KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.F3 && categoryButton.Enabled)
		{
			ApplyItemSelection(null,null);
		}
	}

	/// <summary>
	/// F3 here opens the owner picker, but only while ownerButton is enabled.
	/// </summary>
	private void HandleF3LookupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.F3 && ownerButton.Enabled)
		{
			OpenCustomerPicker(null,null);
		}
	}

	/// <summary>
	/// Maps a key to a button action, and each action runs only while its button is enabled.
	/// handled comes back true for every listed key except F11, which clears it before acting.
	/// Unlisted keys also return false.
	/// </summary>
	private void ProcessShortcutKey(System.Windows.Forms.Keys key, bool control, ref bool handled)
	{
		handled = true;
		System.Windows.Forms.Keys pressedKey = key;
		switch (pressedKey)
		{
			case System.Windows.Forms.Keys.F9:
				if (cancelButton.Enabled)
				{
					OnCancelDocument(null,null);
				}
				break;
			case System.Windows.Forms.Keys.F11:
				handled = false;
				if (applyButton.Enabled)
				{
					OnApplyClicked(null,null);
				}
				break;
			case System.Windows.Forms.Keys.F12:
				if (closeButton.Enabled)
				{
					OnCloseClicked(null,null);
				}
				break;
			case System.Windows.Forms.Keys.P:
				if (control)
				{
					if (searchButton.Enabled)
					{
						OnSearchClicked(null,null);
					}
				}
				break;
				// End alone opens the delivery dialog; Ctrl+End calls OnGoToEnd instead.
				case System.Windows.Forms.Keys.End:
				if (control)
				{
					OnGoToEnd(null,null);
				}
				else
				{
					if (deliveryButton.Enabled)
					{
						OpenDeliveryDialog(null,null);
					}
				}
				break;
			// Page Down moves focus between the grid and ownerLookUp, depending on which currently
			// has it.
			case System.Windows.Forms.Keys.Next:
				if (!this.dataGrid.Focused)
				{
					dataGrid.Focus();
				}
				else
				{
					this.ownerLookUp.Focus();
				}
				break;
			case System.Windows.Forms.Keys.Prior: //PgUp
				this.codeEdit.Focus();
				break;

			case System.Windows.Forms.Keys.F8:
				if(searchEdit.Enabled)
				{
					searchEdit.Focus();
				}
				break;
			case System.Windows.Forms.Keys.F5:
				if(openSearchButton.Enabled)
				{
                    OnOpenSearch(null, null);
				}
				break;
			case System.Windows.Forms.Keys.F6:
				if(newDocumentButton.Enabled)
				{
                    OnNewDocument(null, null);
				}
				break;
			case System.Windows.Forms.Keys.F2:
				if(printButton.Enabled)
				{
                    OnPrintClick(null, null);
				}
				break;
			case System.Windows.Forms.Keys.F7:
				if(saveRowButton.Enabled)
				{
                    SaveSelectedRow(null, null);
				}
				break;
			default:
				handled = false;
				break;
		}
	}

	/// <summary>
	/// Delete always calls the row-delete action and skips the shortcut table. Other keys use the
	/// same Handled rule as HandleKeyDown.
	/// </summary>
	private void HandleDeleteKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Delete)
		{
			OnDeleteRowClicked(null,null);
		}
		else
		{
			bool handled = true;
			ProcessShortcutKey(e.KeyCode, e.Control, ref handled);
			if (!handled)
			{
				e.Handled = handled;
			}
		}
	}

	/// <summary>
	/// Each handler from here to OpenSupportHelp sets the help topic for the control gaining focus.
	/// Several share a topic: the file, mail, print, export and import handlers all use
	/// OutputTopic, and the Clear handlers set an empty topic.
	/// </summary>
	private void OpenHelpTopic(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.GeneralTopic);
	}

	private void OpenCustomerHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.CustomerTopic);
	}

	private void OpenItemHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.ItemTopic);
	}

	private void OpenPriceHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.PriceTopic);
	}

	private void OpenStockHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.StockTopic);
	}

	private void OpenReportHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.ReportTopic);
	}

	/// <summary>
	/// KeyPreview is turned off while this control has focus, so the form's key handlers do not see
	/// its keys first. OnHelpLeave turns it back on.
	/// </summary>
	private void OnHelpEnter(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.EntryTopic);
		this.KeyPreview = false;
	}

	private void OnHelpLeave(object sender, System.EventArgs e)
	{
		this.KeyPreview = true;
	}

	private void OpenSettingsHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.SettingsTopic);
	}

	private void OpenTaxHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.TaxTopic);
	}

	private void OpenDiscountHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.DiscountTopic);
	}

	private void OnSpecialEnter(object sender, System.EventArgs e)
	{
		this.KeyPreview = false;
		ValueConverter.SetHelpTopic(ValueConverter.SpecialTopic);
	}

	private void OpenUnitHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.UnitTopic);
	}

	private void OpenRateHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.RateTopic);
	}

	private void OpenCurrencyHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.CurrencyTopic);
	}

	private void OpenAccountHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.AccountTopic);
	}

	private void OpenBatchHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.BatchTopic);
	}

	private void OpenLedgerHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.LedgerTopic);
	}

	private void OpenVendorHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.VendorTopic);
	}

	private void OpenFileHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.OutputTopic);
	}

	private void OpenMailHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.OutputTopic);
	}

	private void OpenPrintHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.OutputTopic);
	}

	private void OpenExportHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.OutputTopic);
	}

	private void OpenImportHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.OutputTopic);
	}

	private void ClearHelpTopic(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(string.Empty);
	}

	private void ClearCustomerHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(string.Empty);
	}

	private void ClearItemHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(string.Empty);
	}

	private void ClearPriceHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(string.Empty);
	}

	private void ClearStockHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(string.Empty);
	}

	private void OpenNotesHelp(object sender, System.EventArgs e)
	{
		// Notes uses UnitTopic and summary uses SettingsTopic, the same topics as other handlers
		// above.
		ValueConverter.SetHelpTopic(ValueConverter.UnitTopic);
	}

	private void OpenSummaryHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.SettingsTopic);
	}

	/// <summary>
	/// Works like OnHelpEnter: KeyPreview stays off until OnSummaryLeave turns it back on.
	/// </summary>
	private void OnSummaryEnter(object sender, System.EventArgs e)
	{
		this.KeyPreview = false;
		ValueConverter.SetHelpTopic(ValueConverter.EntryTopic);
	}

	private void OnSummaryLeave(object sender, System.EventArgs e)
	{
		this.KeyPreview = true;
	}

	private void OpenAuditHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.AuditTopic);
	}

	private void OpenSupportHelp(object sender, System.EventArgs e)
	{
		ValueConverter.SetHelpTopic(ValueConverter.SupportTopic);
	}

	/// <summary>
	/// Each EditFilter handler opens ValueInputDialog with a caption and the field's current value.
	/// Only a result of 1 stores the new value and refreshes the summary; any other result keeps
	/// the old value.
	/// </summary>
	private void EditFilterOne(object sender, System.EventArgs e)
	{
		ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374783934),channelCode);
		int result = dialog.ShowInput();
		if (result == 1)
		{
			channelCode = dialog.Value();
			RefreshSummary();
		}
	}

	private void EditFilterTwo(object sender, System.EventArgs e)
	{
		ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374767692),branchCode);
		int result = dialog.ShowInput();
		if (result == 1)
		{
			branchCode = dialog.Value();
			RefreshSummary();
		}
	}

	private void EditFilterThree(object sender, System.EventArgs e)
	{
		ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374767639),costCentre);
		int result = dialog.ShowInput();
		if (result == 1)
		{
			costCentre = dialog.Value();
			RefreshSummary();
		}
	}

	private void EditFilterFour(object sender, System.EventArgs e)
	{
		ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374767655),projectCode);
		int result = dialog.ShowInput();
		if (result == 1)
		{
			projectCode = dialog.Value();
			RefreshSummary();
		}
	}

	private void EditFilterFive(object sender, System.EventArgs e)
	{
		// jobCode is also written by OnLookupChanged and by the delivery dialog, so the value set
		// here can be replaced later.
		ValueInputDialog dialog = new ValueInputDialog(StringLookup.Get(-374767858),jobCode);
		int result = dialog.ShowInput();
		if (result == 1)
		{
			jobCode = dialog.Value();
			RefreshSummary();
		}
	}

	/// <summary>
	/// Refreshes the totals and then logs the quantityEdit value, formatted with the pattern from
	/// StringLookup.Get(-374582079).
	/// </summary>
	private void OnRowRefresh(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		UpdateTotals();
		double quantity = System.Convert.ToDouble(quantityEdit.EditValue);
		AuditLog.Write(StringLookup.Get(-374772422),quantity.ToString(StringLookup.Get(-374582079)));
	}

	private void OnInvalidRow(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
	{
		// Suppresses the grid's default reaction to an invalid row, so no message box is shown for
		// it.
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}

	private void OnEndKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	}

	/// <summary>
	/// KeyPreview is turned back on whenever the form activates. The totals are refreshed only if
	/// changeHandled was set, and the flag is then cleared so this happens once.
	/// </summary>
	private void OnFormActivated(object sender, System.EventArgs e)
	{
		this.KeyPreview = true;
		if (changeHandled)
		{
			UpdateTotals();
			changeHandled = false;
		}
	}

	/// <summary>
	/// Works like ApplyItemSelection, but for ownerLookUp: the list is reloaded, the picked value
	/// is assigned, and the summary is refreshed, only on a result of 1.
	/// </summary>
	private void OpenCustomerPicker(object sender, System.EventArgs e)
	{
		OwnerPickerForm picker = new OwnerPickerForm();
		int result = picker.ShowPicker();
		if (result == 1)
		{
			allocationEngine.LoadLookup(ownerLookUp, StringLookup.Get(-374476902));
			ownerLookUp.EditValue = picker.SelectedValue();
			RefreshSummary();
		}
	}

	private void OnCustomerPicked(object sender, System.EventArgs e)
	{
		// ownerCode is updated before LoadOwnerDetails and RefreshSummary run.
		ownerCode = ownerLookUp.EditValue.ToString();
		LoadOwnerDetails();
		RefreshSummary();
	}

	private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
	{
		RefreshTab();
	}

	/// <summary>
	/// Copies nine form fields into ContactDetailsForm. Only a result of 1 reads all of them back,
	/// puts ownerCode into ownerLookUp and reloads the owner details; any other result leaves the
	/// fields unchanged.
	/// </summary>
	private void OpenPrintSettings(object sender, System.EventArgs e)
	{
		ContactDetailsForm dialog = new ContactDetailsForm();
		dialog.SetSegment(segmentOne);
		dialog.SetOwner(ownerCode);
		dialog.SetContactName(contactName);
		dialog.SetContactPhone(contactPhone);
		dialog.SetContactEmail(contactEmail);
		dialog.SetDiscountRate(discountRate);
		dialog.SetTaxRate(taxRate);
		dialog.SetFreightCharge(freightCharge);
		dialog.SetClosingBalance(closingBalance);
		int result = dialog.ShowEditor();
		if (result == 1)
		{
			segmentOne = dialog.GetSegment();
			ownerCode = dialog.GetOwner();
			contactName = dialog.GetContactName();
			contactPhone = dialog.GetContactPhone();
			contactEmail = dialog.GetContactEmail();
			discountRate = dialog.GetDiscountRate();
			taxRate = dialog.GetTaxRate();
			freightCharge = dialog.GetFreightCharge();
			closingBalance = dialog.GetClosingBalance();
			ownerLookUp.EditValue = ownerCode;
			LoadOwnerDetails();
			RefreshSummary();
		}
	}

	private void ResizeGridPanel(object sender, System.EventArgs e)
	{
		try
		{
			// Stretches quantityEdit to the panel's right edge less 5 pixels; a 400-wide panel
			// with the edit at Left 120 gives a width of 275. The label takes the same width, and
			// any exception is ignored.
			this.quantityEdit.Width = this.gridPanel.Width - this.quantityEdit.Left - 5;
			quantityLabel.Width = quantityEdit.Width;
		}
		catch (System.Exception)
		{
		}
	}

	private void OpenDeliveryDialog(object sender, System.EventArgs e)
	{
		double quantity;
		quantity = 0;
		quantity = System.Convert.ToDouble(quantityEdit.EditValue);
		// A quantityEdit total of zero or less stops here with a message, and the dialog is not
		// opened.
		if (quantity <= 0.0f)
		{
			System.Windows.Forms.MessageBox.Show(StringLookup.Get(-374767995),AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
			return;
		}
		DeliveryDialog dialog = new DeliveryDialog();
		dialog.SetCaption(detailCaption);
		dialog.SetDiscountAmount(discountAmount);
		dialog.SetLineTax(lineTax);
		dialog.SetAdjustment(adjustmentAmount);
		dialog.SetOtherCharge(lineOtherCharge);
		dialog.SetTotal(quantity);
		dialog.SetMemo(memoText);
		dialog.SetCarrier(carrierCode);
		dialog.SetApprover(approver);
		dialog.SetReleaseNote(releaseNote);
		dialog.SetSegmentTwo(segmentTwo);
		dialog.SetJobCode(jobCode);
		dialog.SetSegmentThree(segmentThree);
		dialog.SetProjectCode(projectCode);
		// A failure while passing the customer is ignored, so the dialog still opens.
		try
		{
			dialog.SetCustomer(Convert.ToString(categoryLookUp.EditValue));
		}
		catch (System.Exception)
		{
		}
		dialog.SetOwnerForm(this);
		dialog.SetDocumentDate(documentDateEdit.DateTime);
		dialog.SetDueDate(documentDate);
		// The result decides what happens: 1 changes nothing, 2 copies the dialog's values back,
		// and 3 cancels the document. Any other value does nothing.
		int result = dialog.ShowDelivery();
		if (result == 1)
		{
			return;
		}
		else if (result == 2)
		{
			discountAmount = dialog.GetDiscountAmount();
			lineTax = dialog.GetLineTax();
			adjustmentAmount = dialog.GetAdjustment();
			lineOtherCharge = dialog.GetOtherCharge();
			// creditLimit is the sum of the four amounts; for example 5 + 10 + 0 + 2.5 gives 17.5.
			creditLimit = discountAmount + lineTax + adjustmentAmount + lineOtherCharge;
			memoText = dialog.GetMemo();
			carrierCode = dialog.GetCarrier();
			approver = dialog.GetApprover();
			releaseNote = dialog.GetReleaseNote();
			jobCode = dialog.GetJobCode();
			segmentTwo = dialog.GetSegmentTwo();
			segmentThree = dialog.GetSegmentThree();
			projectCode = dialog.GetProjectCode();
			categoryLookUp.EditValue = dialog.GetCustomer();
			documentDate = dialog.GetDueDate();
			RefreshSummary();
		}
		else if (result == 3)
		{
			OnCancelDocument(null,null);
		}
	}

	/// <summary>
	/// Copies the same values from the dialog as result 2 of OpenDeliveryDialog, then saves with
	/// SaveRecord(false) inside BeginWait/EndWait. Only a result of 0 launches TextLoader and, when
	/// openSearch is true, opens the search window. SaveRecord's result is returned unchanged.
	/// </summary>
	public int LoadInvoice(DeliveryDialog dialog, bool openSearch)
	{
		discountAmount = dialog.GetDiscountAmount();
		lineTax = dialog.GetLineTax();
		adjustmentAmount = dialog.GetAdjustment();
		lineOtherCharge = dialog.GetOtherCharge();
		creditLimit = discountAmount + lineTax + adjustmentAmount + lineOtherCharge;
		memoText = dialog.GetMemo();
		carrierCode = dialog.GetCarrier();
		approver = dialog.GetApprover();
		releaseNote = dialog.GetReleaseNote();
		segmentTwo = dialog.GetSegmentTwo();
		jobCode = dialog.GetJobCode();
		segmentThree = dialog.GetSegmentThree();
		projectCode = dialog.GetProjectCode();
		documentDate = dialog.GetDueDate();
		categoryLookUp.EditValue = dialog.GetCustomer();
		RefreshSummary();
		ValueConverter.BeginWait();
		int result = SaveRecord(false);
		ValueConverter.EndWait();
		if (result == 0)
		{
			TextLoader.LaunchTarget(false);
			if (openSearch)
			{
				OpenSearchWindow();
			}
		}
		return result;
	}

	private void HandleReturnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Return)
		{
			// Return with an empty search box moves focus to rateEdit and selects its text, so a
			// quantity can be typed before the item; otherwise the item is added through SaveLine.
			if (searchEdit.Text.Trim().Equals(string.Empty))
			{
				rateEdit.Focus();
				rateEdit.SelectAll();
			}
			else
			{
				SaveLine();
			}
		}
		else
		{
			bool handled = true;
			ProcessShortcutKey(e.KeyCode,e.Control,ref handled);
			// Unlike HandleKeyDown, e.Handled is set directly here, so a key the shortcut table
			// handles is not passed on to the control.
			e.Handled = handled;
		}
	}

	private void OnRecalculateClicked(object sender, System.EventArgs e)
	{
		// Runs the percentage-to-amount conversion again, so discountEdit follows a changed
		// costEdit.
		OnPercentEdited(null,null);
	}
	#endregion
}

/*
 * These DocumentForm event handlers keep a document's item grid and header fields in step. When an
 * item code is typed, OnValidateCodeEditor looks up the record and stores its details in
 * changeTracker, and OnItemCellValueChanged then reads them back to fill the row. Edits to the
 * three value columns recompute the line amount and then RecalculateTotals. The flags
 * hasNegativeValue and hasNegativeAmount suppress the yes/no prompts while the handlers write
 * cells that re-enter them. addingNewRow links new-row setup to row validation. Key handlers route
 * shortcuts to click handlers, and many menu handlers only set status text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentForm : XtraForm
{
	/// <summary>
	/// Dispatches on the changed column's field name, and only the first match runs. For the three
	/// value columns, num4 = num * (num2 - num3 / 100 * num2); for example num = 3, num2 = 10 and
	/// num3 = 20 give 3 * (10 - 2) = 24, which is written to the -374600381 column.
	/// </summary>
	private void OnItemCellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		string s_code = string.Empty;
		string text6 = string.Empty;
		int num5 = 0;
		int num6 = -1;
		// Captured before any SetRowCellValue below, because those writes raise this handler again
		// for other columns.
		object value = e.Value;
		try
		{
			s_code = itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597339)).ToString();
		}
		catch (Exception)
		{
		}
		if (e.Column.FieldName.Equals(StringLookup.Get(-374550112)))
		{
			// These getters read what OnValidateCodeEditor stored in changeTracker while the code
			// was being validated, so that handler must run first for the same edit.
			text3 = changeTracker.GetItemCode();
			text = changeTracker.ItemName();
			text2 = changeTracker.Category();
			text4 = changeTracker.Description();
			num2 = changeTracker.GetPrice();
			text5 = changeTracker.TaxCode();
			text6 = changeTracker.Status();
			changeTracker.Apply();
			num5 = ValueConverter.CountRows(draftRows);
			// If either conversion below throws, num stays 1 and num6 stays -1, so a row whose
			// counter can't be read is treated as new.
			num = 1.0;
			try
			{
				num = Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
				num6 = Convert.ToInt32(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597320)));
			}
			catch (Exception)
			{
			}
			// num2 is taken from FetchConvertedAmount using the item code, text2, the category
			// combo text and unitPriceEdit; a null EditValue converts to 0 here.
			num2 = ledgerWriter.FetchConvertedAmount(text3, text2, categoryCombo.Text, Convert.ToDouble(unitPriceEdit.EditValue));
			string r_state = string.Empty;
			// Set true so that writing 0 to the -374521268 column below enters that column's
			// branch without showing its prompt; that branch then clears the flag.
			hasNegativeAmount = true;
			// A counter of zero or below means the row has not been numbered yet, so it gets a
			// fresh r_state and counter. Otherwise only the detail columns are refreshed.
			if (num6 <= 0)
			{
				itemCount++;
				num5++;
				// itemCount is appended after the tick count, so two rows built within the same
				// tick still get different r_state strings.
				r_state = searchBox.Text + StringLookup.Get(-374586280) + stageEdit.Text + StringLookup.Get(-374586280) + DateTime.Now.Ticks + StringLookup.Get(-374586280) + itemCount;
				if (s_code.Equals(string.Empty))
				{
					itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597890));
				}
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597164), r_state);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597320), num5);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), text);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), text2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), 0);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436580), 0);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), text4);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), text5);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), text6);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);
				// Locked after the first fill of a new row; OnValidateRow unlocks it again when it
				// validates a row with a negative handle.
				editableColumn.OptionsColumn.AllowEdit = false;
			}
			else
			{
				// An existing row keeps its r_state and counter cells, and every other detail cell
				// is overwritten just as for a new row.
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), text);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550140), text2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521268), 0);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436580), 0);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), text4);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374572288), text5);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550727), text6);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802452), string.Empty);
			}
			// Reloads categoryRepository for the item code that was just applied.
			comboLoader.FillLookup(categoryRepository, text3);
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374802452)))
		{
			try
			{
				// Any edit to this column changes the row status to -374597910, unless the row
				// still carries the -374597890 value.
				if (!s_code.Equals(StringLookup.Get(-374597890)))
				{
					itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374601142)))
		{
			try
			{
				// All three inputs go through Math.Abs, so a negative entry is computed as if
				// positive. For example, num = -2 and num2 = 5 with num3 = 0 give 10.
				num2 = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213))));
				num = Math.Abs(Convert.ToDouble(value));
				num3 = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268))));
				num4 = num * (num2 - num3 / 100.0 * num2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!s_code.Equals(StringLookup.Get(-374597890)))
				{
					itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374550213)))
		{
			try
			{
				num2 = Math.Abs(Convert.ToDouble(value));
				num = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142))));
				num3 = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268))));
				num4 = num * (num2 - num3 / 100.0 * num2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!s_code.Equals(StringLookup.Get(-374597890)))
				{
					itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
				// Asks the yes/no question only when hasNegativeValue is false. OnRateCellChanged
				// sets it true before writing this column, so its own write is silent. Clearing it
				// afterward makes the next user edit prompt again.
				if (!hasNegativeValue)
				{
					DialogResult dialogResult = MessageBox.Show(StringLookup.Get(-374805299), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.Yes)
					{
						itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582255));
					}
					else
					{
						itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582079));
					}
				}
				hasNegativeValue = false;
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374521268)))
		{
			try
			{
				num2 = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213))));
				num = Math.Abs(Convert.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142))));
				num3 = Math.Abs(Convert.ToDouble(value));
				num4 = num * (num2 - num3 / 100.0 * num2);
				itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374600381), num4);
				if (!s_code.Equals(StringLookup.Get(-374597890)))
				{
					itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
				if (!hasNegativeAmount)
				{
					DialogResult dialogResult2 = MessageBox.Show(StringLookup.Get(-374805378), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dialogResult2 == DialogResult.Yes)
					{
						itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582255));
					}
					else
					{
						itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582079));
					}
				}
				hasNegativeAmount = false;
			}
			catch (Exception)
			{
			}
		}
		// Runs after every branch, including columns that match none. needsRefresh makes
		// OnFormActivate recompute once more the next time the form is activated.
		RecalculateTotals();
		needsRefresh = true;
	}

	/// <summary>
	/// Recomputes the num2 column from the row's item code and the new value when the user edits
	/// the -374550140 column. The result is written back through SetRowCellValue.
	/// </summary>
	private void OnRateCellChanged(object sender, CellValueChangedEventArgs e)
	{
		string s = string.Empty;
		string text = string.Empty;
		string text2 = string.Empty;
		double num = 0.0;
		try
		{
			s = Convert.ToString(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			text2 = itemsGrid.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		// Rows without an item code are skipped, and so are rows whose cells could not be read,
		// since s then stays empty.
		if (s.Equals(string.Empty))
		{
			return;
		}
		// The changed cell must be the focused unit cell itself, so the price written below is not
		// taken for a unit when it re-enters this handler.
		if (text2.Equals(StringLookup.Get(-374550140)) && e.Column.FieldName.Equals(text2))
		{
			// Both flags are raised before the num2 write so that, when it re-enters
			// OnItemCellValueChanged, that write shows no prompt. The -374802535 cell is then set
			// directly to the -374582079 value.
			hasNegativeValue = true;
			hasNegativeAmount = true;
			text = e.Value.ToString();
			num = ledgerWriter.FetchConvertedAmount(s, text, categoryCombo.Text, Convert.ToDouble(unitPriceEdit.EditValue));
			itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550213), num);
			hasNegativeAmount = false;
			itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374802535), StringLookup.Get(-374582079));
		}
	}

	/// <summary>
	/// Reads the row's cells, blocks rows with no item code, and floors num when the -374521051
	/// cell holds the -374582255 value. For example, 2.7 becomes 2. For a row still being added, it
	/// also opens EntryEditorForm with a value scaled from that count.
	/// </summary>
	private void OnValidateRow(object sender, ValidateRowEventArgs e)
	{
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string r_state = string.Empty;
		try
		{
			num = ValueConverter.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374601142)));
			num2 = ValueConverter.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550213)));
			num3 = ValueConverter.ToDouble(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521268)));
			text = Convert.ToString(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
			text3 = Convert.ToString(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			text2 = Convert.ToString(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550140)));
			r_state = Convert.ToString(itemsGrid.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
		}
		catch (Exception)
		{
		}
		if (text3.Equals(string.Empty))
		{
			// Marks the row invalid and sends a key sequence, but execution continues, so num is
			// still normalised and written below.
			e.Valid = false;
			SendKeys.Send(StringLookup.Get(-374598566));
		}
		if (text.Equals(StringLookup.Get(-374582255)))
		{
			num = Math.Floor(num);
			if (addingNewRow)
			{
				num4 = ledgerWriter.FetchScaledValue(text3, text2, num);
				EntryEditorForm entryEditorForm = new EntryEditorForm(text3, r_state, null, num4, currentUser, existingRows);
				entryEditorForm.ShowDialog();
				entryEditorForm.Dispose();
			}
		}
		num = Math.Abs(num);
		num2 = Math.Abs(num2);
		num3 = Math.Abs(num3);
		// num is written back so the cell shows the floored, non-negative count. For example, -3.5
		// with the flag set becomes 3.
		itemsGrid.SetRowCellValue(e.RowHandle, StringLookup.Get(-374601142), num);
		SetColumnFocus(true);
		if (e.RowHandle < 0)
		{
			editableColumn.OptionsColumn.AllowEdit = true;
		}
		// Cleared so that the next new row passes through OnInitNewRowHandler's setup again.
		addingNewRow = false;
	}

	/// <summary>
	/// Validates only edits in the item-code column, and an empty entry is accepted unchanged. A
	/// lookup result of 0 or 1 stores the record's fields in changeTracker and replaces the typed
	/// text with name. Any other result rejects the entry with ValueConverter.InvalidCodeText and
	/// clears the value.
	/// </summary>
	private void OnValidateCodeEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string text = string.Empty;
		double vat_rate = 0.0;
		string name = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string code = string.Empty;
		string text5 = string.Empty;
		string text6 = string.Empty;
		string text7 = string.Empty;
		int num2;
		try
		{
			text = itemsGrid.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (!text.Equals(StringLookup.Get(-374550112)))
		{
			return;
		}
		try
		{
			text5 = e.Value.ToString().Trim();
		}
		catch (Exception)
		{
		}
		if (text5.Equals(string.Empty))
		{
			return;
		}
		// The ref arguments are filled by the lookup. They are handed to changeTracker only when
		// the result is 0 or 1.
		num2 = ledgerWriter.LoadRecordDetailsWithOptions(text5, imageEdit, customerLabel, ref name, ref text2, ref text3, ref text4, ref vat_rate, ref code, accountLookup.EditValue.ToString(), ref text6, ValueConverter.SearchScope.Items, true, ref text7);
		if (num2 == 0 || num2 == 1)
		{
			changeTracker.Apply(name);
			changeTracker.SetUnit(text2);
			changeTracker.ItemName(text3);
			changeTracker.Category(text4);
			changeTracker.Description(code);
			changeTracker.Apply(vat_rate);
			changeTracker.TaxCode(text6);
			changeTracker.Status(text7);
			if (num2 == 0)
			{
				e.Value = name;
			}
			else
			{
				e.Value = name;
			}
			return;
		}
		// Sends the same key sequence twice before marking the editor invalid.
		SendKeys.Send(StringLookup.Get(-374598566));
		SendKeys.Send(StringLookup.Get(-374598566));
		e.ErrorText = ValueConverter.InvalidCodeText;
		e.Value = null;
		e.Valid = false;
	}

	private void OnDiscountEditChanged(object sender, EventArgs e)
	{
		// Forces the value non-negative before totals are recomputed; for example, -5 becomes 5.
		contactEdit.EditValue = Math.Abs(Convert.ToDouble(contactEdit.EditValue));
		RecalculateTotals();
	}

	private void OnTimeStampRefresh(object sender, EventArgs e)
	{
		// Shows the current time formatted with the pattern from StringLookup.
		codeEdit2.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
	}

	private void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
	{
		// A ValidateRowConflicts result of 1 keeps the form open before any save question is
		// asked.
		int num = ValidateRowConflicts();
		if (num == 1)
		{
			e.Cancel = true;
			return;
		}
		// Only the Edit and New modes ask to save. Yes saves and cancels the close, so the form
		// stays open. Cancel also keeps it open. No lets it close, calling SaveRecord(false) first
		// when the mode is New.
		if (currentState == ValueConverter.EditMode.Edit || currentState == ValueConverter.EditMode.New)
		{
			string text = string.Format(StringLookup.Get(-374598721), searchBox.EditValue);
			DialogResult dialogResult = MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveDocument();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No && currentState == ValueConverter.EditMode.New)
			{
				SaveRecord(false);
			}
		}
		// Reached only when the close goes ahead.
		ValueConverter.SetStatusText(ValueConverter.ClosingText);
	}

	private void OnCustomerSelect(object sender, EventArgs e)
	{
		AccountPicker accountPicker = new AccountPicker();
		// A result of 1 means a selection. The lookup list is reloaded before its EditValue is
		// set, and the category follows the chosen id. Any other result clears the selection.
		int num = accountPicker.ShowPicker();
		if (num == 1)
		{
			comboLoader.FillLookup(accountLookup, StringLookup.Get(-374505869));
			accountLookup.EditValue = accountPicker.SelectedId();
			categoryCombo.EditValue = comboLoader.GetCategory(accountPicker.SelectedId());
		}
		else
		{
			accountLookup.EditValue = string.Empty;
		}
	}

	private void OnEmptyClick(object sender, EventArgs e)
	{
	}

	private void OnAddDaysClick(object sender, EventArgs e)
	{
		try
		{
			DateEdit dateEdit = effectiveDateEdit;
			DateTime dateTime = documentDate.DateTime;
			// The spin value is cast to int, so 30.7 days adds 30. Any exception is swallowed and
			// the date stays unchanged.
			dateEdit.EditValue = dateTime.AddDays((int)countSpinEdit.Value);
			ReturnToEditMode();
		}
		catch (Exception)
		{
		}
	}

	private void OnDaysBetweenClick(object sender, EventArgs e)
	{
		try
		{
			// TimeSpan.Days drops partial days and is negative when the effective date is earlier
			// than the document date.
			TimeSpan timeSpan = effectiveDateEdit.DateTime - documentDate.DateTime;
			countSpinEdit.Value = timeSpan.Days;
			ReturnToEditMode();
		}
		catch (Exception)
		{
		}
	}

	private void OnPartySearchClick(object sender, EventArgs e)
	{
		// An item search needs a chosen account, so a blank account shows a message and moves
		// focus there instead.
		if (accountLookup.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringLookup.Get(-374805512), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			accountLookup.Focus();
			return;
		}
		ItemSearchDialog itemSearchDialog = new ItemSearchDialog(accountLookup.EditValue.ToString(), currentUser);
		string text = itemSearchDialog.SelectItem();
		// A blank selection leaves ownerEdit and the summary fields unchanged.
		if (!text.Trim().Equals(string.Empty))
		{
			ownerEdit.EditValue = text;
			LoadSummaryFields(text);
		}
	}

	private void OnNoteEditClick(object sender, EventArgs e)
	{
		string text = searchBox.Text.Trim();
		ItemPickerForm itemPickerForm = new ItemPickerForm(text, currentUser);
		itemPickerForm.ShowDialog();
		itemPickerForm.Dispose();
	}

	private void OnRecalcClick(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnPriceLookupClick(object sender, EventArgs e)
	{
		// Does nothing unless AppSettings.RateLookupEnabled is set. The same text variable is
		// passed for three ref parameters, and machineName is passed by ref, so the call may
		// change that field.
		if (!AppSettings.RateLookupEnabled)
		{
			return;
		}
		double val2 = 0.0;
		string text = string.Empty;
		comboLoader.LookupRate(categoryCombo.Text, ref val2, ref machineName, ref text, ref text, ref text);
		unitPriceEdit.EditValue = val2;
		RecalculateAll();
	}

	private void OnDueDateChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnLookupTextChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnCustomerChanged(object sender, EventArgs e)
	{
		categoryCombo.EditValue = comboLoader.GetCategory(Convert.ToString(accountLookup.EditValue));
		notesMemo.Text = comboLoader.GetNotes(Convert.ToString(accountLookup.EditValue));
		int num = comboLoader.GetTermDays(Convert.ToString(accountLookup.EditValue));
		// A term of 0 from the account falls back to AppSettings.DefaultTermDays.
		if (num.Equals(0))
		{
			countSpinEdit.Value = (decimal)AppSettings.DefaultTermDays;
		}
		else
		{
			countSpinEdit.Value = num;
		}
		ReturnToEditMode();
	}

	private void OnQuantityLeave(object sender, EventArgs e)
	{
		// A zero, negative or null value is replaced with 1 before recalculating. For example, -2
		// becomes 1.
		if (Convert.ToDouble(unitPriceEdit.EditValue) <= 0.0)
		{
			unitPriceEdit.EditValue = 1m;
		}
		RecalculateAll();
		ReturnToEditMode();
	}

	private void OnDiscountChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnReferenceChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnCodeChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnNoteChanged(object sender, EventArgs e)
	{
		ReturnToEditMode();
	}

	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		// Return sends a key sequence and then still goes through the switch, which has no Return
		// case. Each shortcut checks its button's Enabled flag, so a disabled command cannot be
		// reached by key. Handlers are called with null arguments.
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringLookup.Get(-374573042));
		}
		switch (e.KeyCode)
		{
		case Keys.F9:
			if (confirmButton.Enabled)
			{
				OnEndEditClick(null, null);
			}
			break;
		case Keys.F11:
			// Only F11 and F12 mark the key as handled.
			e.Handled = true;
			if (closeButton.Enabled)
			{
				OnRefreshClick(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (finishButton.Enabled)
			{
				OnSaveClick(null, null);
			}
			break;
		case Keys.P:
			// Ctrl+P is gated by deleteItemButton rather than by a button of its own.
			if (e.Control && deleteItemButton.Enabled)
			{
				OnNoteEditClick(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				OnCloseClick(null, null);
			}
			else if (contactEdit.Enabled)
			{
				contactEdit.Focus();
			}
			break;
		case Keys.F7:
			if (historyButton.Enabled)
			{
				SaveSelectedRecord(null, null);
			}
			break;
		// Page Down moves focus into detailGrid, and a second press moves it on to
		// effectiveDateEdit.
		case Keys.Next:
			if (!detailGrid.Focused)
			{
				detailGrid.Focus();
			}
			else
			{
				effectiveDateEdit.Focus();
			}
			break;
		case Keys.Prior:
			searchBox.Focus();
			break;
		}
	}

	private void OnF3KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F3)
		{
			OnPartySearchClick(null, null);
		}
	}

	/// <summary>
	/// Keys other than Delete are forwarded to OnFormKeyDown, so the control attached here shares
	/// the form's shortcuts.
	/// </summary>
	private void OnDeleteKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			OnDeleteClick(null, null);
		}
		else
		{
			OnFormKeyDown(sender, e);
		}
	}

	/// <summary>
	/// Each of these menu handlers only replaces the status text with a fixed ValueConverter text,
	/// and several menu items share the same text.
	/// </summary>
	private void OnReportAClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportAText);
	}

	private void OnReportBClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportBText);
	}

	private void OnReportCClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportCText);
	}

	private void OnReportDClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportDText);
	}

	private void OnReportEClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportEText);
	}

	private void OnReportFClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.ReportFText);
	}

	private void OnBlankClickA(object sender, EventArgs e)
	{
	}

	private void OnBlankClickB(object sender, EventArgs e)
	{
	}

	private void OnBlankClickC(object sender, EventArgs e)
	{
	}

	private void OnBlankClickD(object sender, EventArgs e)
	{
	}

	private void OnBlankClickE(object sender, EventArgs e)
	{
	}

	private void OnFormDeactivate(object sender, EventArgs e)
	{
		// KeyPreview is on only while the form is active, so its shortcut handling does not run
		// for keys pressed elsewhere.
		base.KeyPreview = false;
		ValueConverter.SetStatusText(ValueConverter.DeactivatedText);
	}

	private void OnFormActivate(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		// Pays off the needsRefresh set by OnItemCellValueChanged with a single recompute, then
		// clears it.
		if (needsRefresh)
		{
			RecalculateTotals();
			needsRefresh = false;
		}
	}

	private void OnDocumentOneClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentOneText);
	}

	private void OnDocumentTwoClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentTwoText);
	}

	private void OnDocumentThreeClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentThreeText);
	}

	private void OnBlankClickF(object sender, EventArgs e)
	{
	}

	private void OnDocumentFourClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentFourText);
	}

	private void OnDocumentFiveClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentFiveText);
	}

	private void OnDocumentSixClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSixText);
	}

	private void OnDocumentSevenClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSevenText);
	}

	private void OnDocumentSevenRepeatClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSevenText);
	}

	private void OnDocumentSevenSecondClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSevenText);
	}

	private void OnDocumentSevenThirdClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSevenText);
	}

	private void OnDocumentSevenFourthClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentSevenText);
	}

	private void OnResetTextAClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void OnResetTextBClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void OnResetTextCClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void OnResetTextDClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void OnResetTextEClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void OnDocumentOneAltClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentOneText);
	}

	private void OnDocumentFourAltClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentFourText);
	}

	private void OnDocumentNineClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentNineText);
	}

	private void OnDocumentTenClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentTenText);
	}

	private void OnDocumentFiveAltClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentFiveText);
	}

	private void OnDocumentFiveRepeatClick(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(ValueConverter.DocumentFiveText);
	}

	private void OnEditHeaderOneClick(object sender, EventArgs e)
	{
		// Each header dialog is prefilled with the field's current value. Only a result of 1
		// stores the new value and returns the form to edit mode.
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805663), userName);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			userName = valueInputDialog.GetValue();
			ReturnToEditMode();
		}
	}

	private void OnEditHeaderTwoClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805882), machineName);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			machineName = valueInputDialog.GetValue();
			ReturnToEditMode();
		}
	}

	private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		// NoAction makes the grid take no action of its own when a row fails validation, so it
		// shows no error box for rows OnValidateRow marked invalid.
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	private void OnInitNewRowHandler(object sender, InitNewRowEventArgs e)
	{
		string text = string.Empty;
		text = itemsGrid.FocusedColumn.FieldName;
		// Only the first InitNewRow for a new row (negative handle) takes effect, because
		// addingNewRow blocks repeats until OnValidateRow clears it. Column focus is turned off
		// only when the item-code column is focused. A non-negative handle clears the flag.
		if (e.RowHandle < 0)
		{
			if (!addingNewRow)
			{
				if (text.Equals(StringLookup.Get(-374550112)))
				{
					SetColumnFocus(false);
				}
				addingNewRow = true;
			}
		}
		else
		{
			addingNewRow = false;
		}
	}

	private void OnNextKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Next)
		{
			effectiveDateEdit.Focus();
		}
	}

	private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
	{
		RecalculateTotals();
	}

	private void OnEditHeaderThreeClick(object sender, EventArgs e)
	{
		ValueInputDialog valueInputDialog = new ValueInputDialog(StringLookup.Get(-374805748), branchCode);
		int num = valueInputDialog.ShowInput();
		if (num == 1)
		{
			branchCode = valueInputDialog.GetValue();
			ReturnToEditMode();
		}
	}

	private void OnOptionsClick(object sender, EventArgs e)
	{
		// Both SetValue overloads prefill the dialog. Only a result of 1 applies the lock flag and
		// version tag, then recalculates.
		FilterDialog filterDialog = new FilterDialog();
		filterDialog.SetValue(isLocked);
		filterDialog.SetValue(versionTag);
		int num = filterDialog.ShowFilter();
		if (num == 1)
		{
			isLocked = filterDialog.GetLocked();
			versionTag = filterDialog.GetVersionTag();
			RecalculateTotals();
			ReturnToEditMode();
		}
	}

	private void OnSpinKeyPress(object sender, SpinEventArgs e)
	{
		// Marks every spin as handled, so the editor's value cannot be changed by spinning.
		e.Handled = true;
	}
}

/*
 * Handles edits in the line-item grid: checking a committed row, reacting to a changed cell, and
 * repricing a row when its unit changes. HandleCellChanged branches on the edited column. An
 * item-code edit fills the whole row from headerInfo, ledgerService pricing and allocationEngine
 * discounts. A quantity, price or discount edit recomputes the line total through
 * ValueConverter.tca. ValidateRow rejects rows without an item code, writes quantity, price and
 * the first discount back as non-negative values, and may open a CreditDialog, while RecalcAmount
 * reprices a row from ledgerService or from detailTable through SumDetailAmount. The handlers
 * share isRecalcPending, showDetailDialog, rowSequence and the AllowEdit lock on editableColumn,
 * which HandleCellChanged sets on new lines and ValidateRow lifts for new rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class AllocationForm : XtraForm
{
	/// <summary>
	/// Runs with a row's handle and decides e.Valid. Only an empty item code marks the row invalid,
	/// and the steps below still run for that row, so its values are still normalised and written
	/// back.
	/// </summary>
	private void ValidateRow(object sender, ValidateRowEventArgs e)
	{
		double quantity = 0.0;
		double price = 0.0;
		double discount = 0.0;
		double scaledValue = 0.0;
		string itemType = string.Empty;
		string unit = string.Empty;
		string itemCode = string.Empty;
		string lineKey = string.Empty;
		// A failed read or conversion stops the remaining reads, so later fields keep their empty
		// defaults; the item code is read first, so only a row without one fails validation below.
		try
		{
			itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
			quantity = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
			price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
			discount = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
			itemType = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
			unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
			lineKey = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
		}
		catch (Exception)
		{
		}
		// An invalid row gets a column error on the item code cell, and SendKeys queues the
		// looked-up key string to the active window.
		if (itemCode.Equals(string.Empty))
		{
			GridColumn gridColumn = this.dataView.Columns[StringLookup.alk(-374550112)];
			e.Valid = false;
			this.dataView.SetColumnError(gridColumn, ValueConverter.szq);
			SendKeys.Send(StringLookup.alk(-374598566));
		}
		// For one item type the quantity is truncated toward zero before the sign is dropped, so
		// 2.7 becomes 2 and -2.7 becomes -2, then 2.
		if (itemType.Equals(StringLookup.alk(-374582255)))
		{
			quantity = Math.Truncate(quantity);
			// The dialog opens only while showDetailDialog is set. That flag is cleared at the end
			// of this method whether or not the dialog appeared, so it covers a single validation.
			if (this.showDetailDialog)
			{
				// The value passed to CreditDialog is fetched from ledgerService for this item,
				// unit and truncated quantity.
				scaledValue = this.ledgerService.FetchScaledValue(itemCode, unit, quantity);
				CreditDialog creditDialog = new CreditDialog(itemCode, lineKey, null, this.currentNumber, scaledValue, this.detailCaption, this.lookupTable);
				creditDialog.ssz(this.statusCombo.Text);
				creditDialog.ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here explicitly.
				creditDialog.Dispose();
			}
		}
		// Negative entries are made positive and written back, so the row stores -3 as 3. If a
		// read above threw, the later values are still 0.0 and are written as 0; for example, a
		// failed price read writes 0 to both price and discount.
		quantity = Math.Abs(quantity);
		price = Math.Abs(price);
		discount = Math.Abs(discount);
		this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
		this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
		this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), discount);
		this.cho(true);
		// A negative handle belongs to the grid's new-item row or a group row. For it, editing of
		// editableColumn is allowed again, lifting the lock set when a new line was filled.
		if (e.RowHandle < 0)
		{
			this.editableColumn.OptionsColumn.AllowEdit = true;
		}
		this.showDetailDialog = false;
	}

	/// <summary>
	/// Reacts to a cell edit after it is stored, using the column's field name to choose a branch.
	/// Each branch swallows its own exceptions, so a failed read skips the rest of that branch but
	/// still reaches the calls at the end.
	/// </summary>
	private void HandleCellChanged(object sender, CellValueChangedEventArgs e)
	{
		object newValue = e.Value;
		double quantity = 0.0;
		double price = 0.0;
		double discount1 = 0.0;
		double discount2 = 0.0;
		double discount3 = 0.0;
		double discount4 = 0.0;
		double lineTotal = 0.0;
		double minimumPrice = 0.0;
		string itemName = string.Empty;
		string unit = string.Empty;
		string itemCode = string.Empty;
		string itemType = string.Empty;
		string rowStatus = string.Empty;
		string detailFlag = string.Empty;
		string itemInfo = string.Empty;
		string discountMode = string.Empty;
		string lineKey;
		int lineNumber = 0;
		int existingLineNumber = -1;
		try
		{
			// A missing status throws on ToString and leaves rowStatus empty, which the item
			// branch treats as a line without a status.
			rowStatus = this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339)).ToString();
		}
		catch (Exception)
		{
		}
		// An item code edit rebuilds the row from the item data held in headerInfo and from fresh
		// pricing and discounts.
		if (e.Column.FieldName.Equals(StringLookup.alk(-374550112)))
		{
			itemCode = this.headerInfo.waz();
			itemName = this.headerInfo.jzk();
			unit = this.headerInfo.jzl();
			itemType = this.headerInfo.jzo();
			price = this.headerInfo.wba();
			detailFlag = this.headerInfo.jzp();
			this.headerInfo.jzm();
			itemInfo = this.headerInfo.jzn();
			this.headerInfo.jzj();
			this.headerInfo.jzh();
			// lineNumber starts from the value tca derives from ruleTable and is incremented once
			// before a new line uses it.
			lineNumber = ValueConverter.tca(this.ruleTable);
			quantity = 1.0;
			try
			{
				quantity = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
				existingLineNumber = Convert.ToInt32(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
			}
			catch (Exception)
			{
			}
			// The price is replaced by the rounded amount for item, category, unit, quantity,
			// document type and the amountEdit value; a null EditValue converts to 0.
			price = this.ledgerService.FetchRoundedAmount(itemCode, Convert.ToString(this.categoryLookUp.EditValue), unit, quantity, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
			// The minimum-price check is one-shot: isRecalcPending is cleared whether or not the
			// setting matched or the warning showed. Only the first change after the flag is set
			// gets compared.
			if (this.isRecalcPending)
			{
				if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
				{
					minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
					// A price at or below the converted amount only shows a message; the price is
					// kept and the row is still filled.
					if (price <= minimumPrice)
					{
						MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				this.isRecalcPending = false;
			}
			// The first msv overload returns a discount mode and four discounts for the category
			// and item.
			this.allocationEngine.msv(Convert.ToString(this.categoryLookUp.EditValue), itemCode, out discountMode, out discount1, out discount2, out discount3, out discount4);
			// In one mode the first discount is moved to totalEdit and zeroed, so it does not also
			// land in the row's first discount column.
			if (discountMode.Equals(StringLookup.alk(-374801649)))
			{
				this.totalEdit.EditValue = discount1;
				discount1 = 0.0;
			}
			// The second overload takes the four discounts by ref, so it can adjust them using
			// item, unit, vsc() and the fetched price before they are written.
			this.allocationEngine.msv(itemCode, unit, this.vsc(), price, ref discount1, ref discount2, ref discount3, ref discount4);
			lineKey = string.Empty;
			// A line number of zero or less marks a row that has not yet been numbered, so it gets
			// a new key, number and status.
			if (existingLineNumber <= 0)
			{
				// rowSequence grows for every new line in this form. It is appended to the key so
				// that two lines created within the same tick still get different keys.
				this.rowSequence++;
				lineNumber++;
				string[] keyParts = new string[7];
				keyParts[0] = this.codeEdit.Text;
				keyParts[1] = StringLookup.alk(-374586280);
				keyParts[2] = this.accountEdit.Text;
				keyParts[3] = StringLookup.alk(-374586280);
				keyParts[4] = DateTime.Now.Ticks.ToString();
				keyParts[5] = StringLookup.alk(-374586280);
				keyParts[6] = this.rowSequence.ToString();
				// The key joins codeEdit, accountEdit, the current tick count and the sequence
				// with one separator; with codes A and B and sequence 3 it reads A, B, ticks, 3 in
				// that order.
				lineKey = string.Concat(keyParts);
				// The status is written only when empty, so a status already on the row survives
				// the refill.
				if (rowStatus.Equals(string.Empty))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));
				}
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), lineKey);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), lineNumber);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), discount1);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), discount2);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), discount3);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), detailFlag);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), itemInfo);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
				// New lines lock editableColumn; ValidateRow unlocks it when it sees a negative
				// row handle.
				this.editableColumn.OptionsColumn.AllowEdit = false;
				// The same flag value makes RecalcAmount price this row from the detailTable sum.
				if (detailFlag.Equals(StringLookup.alk(-374582383)))
				{
					this.chn(itemCode, lineKey);
				}
				AuditLog.clg(itemName, price.ToString(StringLookup.alk(-374582079)));
			}
			else
			{
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), discount1);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782358), discount2);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782342), discount3);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374782390), discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), itemType);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), detailFlag);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), itemInfo);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
			}
			// Runs after the row has been written, for both new and existing lines.
			this.allocationEngine.msv(this.typeRepository, itemCode);
			AuditLog.clg(itemName, price.ToString(StringLookup.alk(-374582079)));
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374802452)))
		{
			try
			{
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
		{
			// A quantity edit re-fetches the price for the new quantity, because
			// FetchRoundedAmount takes quantity as an input, and writes both price and line total.
			try
			{
				price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				itemCode = this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)).ToString();
				unit = this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)).ToString();
				// The edited quantity comes from e.Value and loses its sign. The first discount is
				// read unchanged, while discounts two to four are made non-negative.
				quantity = Math.Abs(Convert.ToDouble(newValue));
				discount1 = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
				discount2 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782358))));
				discount3 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782342))));
				discount4 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782390))));
				price = this.ledgerService.FetchRoundedAmount(itemCode, Convert.ToString(this.categoryLookUp.EditValue), unit, quantity, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
				// tca combines quantity, price and the four discounts into the line total stored
				// in its own column.
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213)))
		{
			try
			{
				price = Math.Abs(Convert.ToDouble(newValue));
				quantity = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount1 = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
				discount2 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782358))));
				discount3 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782342))));
				discount4 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782390))));
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				// Same one-shot check as in the item branch, but it compares the value tcb derives
				// from quantity, price and the discounts rather than the entered price.
				if (this.isRecalcPending)
				{
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
					{
						// If either read throws, item code or unit stays empty and the comparison
						// still runs with the empty values.
						try
						{
							itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						}
						catch (Exception)
						{
						}
						// This overwrites the local price only for the comparison; nothing from
						// tcb is written to the row.
						price = ValueConverter.tcb(quantity, price, discount1, discount2, discount3, discount4);
						minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice)
						{
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isRecalcPending = false;
				}
				// Any successful price edit on a line whose status is not the new-line value marks
				// it changed.
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374521268)))
		{
			try
			{
				price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				quantity = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount1 = Math.Abs(Convert.ToDouble(newValue));
				discount2 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782358))));
				discount3 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782342))));
				discount4 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782390))));
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				// Runs the same one-shot minimum check as the price branch, using the new first
				// discount.
				if (this.isRecalcPending)
				{
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
					{
						try
						{
							itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						}
						catch (Exception)
						{
						}
						price = ValueConverter.tcb(quantity, price, discount1, discount2, discount3, discount4);
						minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice)
						{
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isRecalcPending = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374782358)))
		{
			try
			{
				price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				quantity = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount1 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268))));
				discount2 = Math.Abs(Convert.ToDouble(newValue));
				discount3 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782342))));
				discount4 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782390))));
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (this.isRecalcPending)
				{
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
					{
						try
						{
							itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						}
						catch (Exception)
						{
						}
						price = ValueConverter.tcb(quantity, price, discount1, discount2, discount3, discount4);
						minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice)
						{
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isRecalcPending = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374782342)))
		{
			try
			{
				price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				quantity = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount1 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268))));
				discount2 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782358))));
				discount3 = Math.Abs(Convert.ToDouble(newValue));
				discount4 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782390))));
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (this.isRecalcPending)
				{
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
					{
						try
						{
							itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						}
						catch (Exception)
						{
						}
						price = ValueConverter.tcb(quantity, price, discount1, discount2, discount3, discount4);
						minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice)
						{
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isRecalcPending = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374782390)))
		{
			try
			{
				price = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				quantity = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount1 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268))));
				discount2 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782358))));
				discount3 = Math.Abs(Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374782342))));
				discount4 = Math.Abs(Convert.ToDouble(newValue));
				lineTotal = ValueConverter.tca(quantity, price, discount1, discount2, discount3, discount4);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (this.isRecalcPending)
				{
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809)))
					{
						try
						{
							itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						}
						catch (Exception)
						{
						}
						price = ValueConverter.tcb(quantity, price, discount1, discount2, discount3, discount4);
						minimumPrice = this.ledgerService.FetchConvertedAmount(itemCode, unit, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice)
						{
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isRecalcPending = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890)))
				{
					this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		// chz and the changeHandled flag run after every edit, including edits to columns no
		// branch handles and branches that threw.
		this.chz();
		this.changeHandled = true;
	}

	/// <summary>
	/// Reprices a row when the focused column is the unit column, taking the new unit from e.Value.
	/// </summary>
	private void RecalcAmount(object sender, CellValueChangedEventArgs e)
	{
		string itemCode = string.Empty;
		string unit = string.Empty;
		double amount = 0.0;
		string detailFlag = string.Empty;
		string lineKey = string.Empty;
		string focusedField = string.Empty;
		double quantity = 0.0;
		double unitFactor = 0.0;
		try
		{
			lineKey = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
			detailFlag = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374572288)));
			itemCode = Convert.ToString(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
			quantity = Convert.ToDouble(this.dataView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
			focusedField = this.dataView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		// Rows without an item code are left alone, including rows whose item code read threw. A
		// throw on a later read leaves focusedField empty, so nothing is repriced.
		if (itemCode.Equals(string.Empty))
		{
			return;
		}
		if (focusedField.Equals(StringLookup.alk(-374550140)))
		{
			// Rows carrying the detail flag are priced from their detail lines: a sum of 4.0 and
			// 6.0 with a unit factor of 12 sets the price to 120.
			if (detailFlag.Equals(StringLookup.alk(-374582383)))
			{
				unit = e.Value.ToString();
				amount = this.SumDetailAmount(lineKey);
				unitFactor = this.ledgerService.FetchDoubleValue(itemCode, unit);
				this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), amount * unitFactor);
				return;
			}
			unit = e.Value.ToString();
			// Other rows use the same rounded pricing as HandleCellChanged, with the new unit and
			// the row's current quantity.
			amount = this.ledgerService.FetchRoundedAmount(itemCode, Convert.ToString(this.categoryLookUp.EditValue), unit, quantity, this.documentTypeComboBox.Text, Convert.ToDouble(this.amountEdit.EditValue));
			this.dataView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), amount);
		}
	}

	/// <summary>
	/// Totals the amount column of every detailTable row whose key matches lineKey. Matching rows
	/// of 2.5 and 4 give 6.5, and no match or an empty table gives 0.
	/// </summary>
	private double SumDetailAmount(string lineKey)
	{
		double total = 0.0;
		foreach (DataRow dataRow in this.detailTable.Rows)
		{
			if (ValueConverter.wmh(dataRow[StringLookup.alk(-374801315)]).Equals(lineKey))
			{
				total += ValueConverter.wmi(dataRow[StringLookup.alk(-374600381)]);
			}
		}
		return total;
	}
}

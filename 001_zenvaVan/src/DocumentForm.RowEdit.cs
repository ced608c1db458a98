/*
 * Handles row-level work on the document's items grid. It saves the selected row through an
 * ItemRecord and writes the record's recomputed values back into the grid. It turns negative
 * numbers typed into certain cells positive, locks one column on data rows, and blocks the grid
 * context menu. The small wrappers at the end pass calls on to changeLogger and to the form's
 * mode, list and totals methods.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;

public sealed partial class DocumentForm : XtraForm
{
	private void ApplyAbsoluteValue(object sender, EventArgs e)
	{
		this.absoluteEdit.EditValue = Math.Abs(Convert.ToDouble(this.absoluteEdit.EditValue));
		this.lls();
	}

	private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		// Always refused, so the grid never shows its context menu.
		e.Allow = false;
	}

	private void ResizeNotesMemo(object sender, EventArgs e)
	{
		try
		{
			// The memo stretches to the form width, less its left offset, the side panel and a
			// 10-pixel margin. Any exception is swallowed so resizing never fails.
			this.notesMemo.Width = base.Width - this.notesMemo.Left - this.sidePanel.Width - 10;
		}
		catch
		{
		}
	}

	private void SaveSelectedRecord(object sender, EventArgs e)
	{
		// -1 stays the row handle only if reading the selection throws, and an empty text then
		// returns before it is used.
		int lng = -1;
		string text = string.Empty;
		string text2 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		double num5 = 0.0;
		double num6 = 0.0;
		double num7 = 0.0;
		double num8 = 0.0;
		string text6 = string.Empty;
		// Any failure here, such as no selected row, clears the first value. An empty first value
		// then stops the method with a message before an ItemRecord is built.
		try
		{
			lng = this.itemsGrid.GetSelectedRows()[0];
			text = this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374550112)).ToString();
			text2 = this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374597164)).ToString();
			text4 = this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374602098)).ToString();
			text5 = this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374550140)).ToString();
			num = Convert.ToDouble(this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374601142)));
			num2 = Convert.ToDouble(this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374521268)));
			// These three amounts are always sent to the record as zero.
			num3 = 0.0;
			num4 = 0.0;
			num5 = 0.0;
			num6 = Convert.ToDouble(this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374550213)));
			num7 = Convert.ToDouble(this.itemsGrid.GetRowCellValue(lng, StringLookup.alk(-374600381)));
		}
		catch
		{
			text = string.Empty;
		}
		if (text.Equals(string.Empty))
		{
			string text7 = string.Format(StringLookup.alk(-374805956), new object[0]);
			MessageBox.Show(text7, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		ItemRecord record = new ItemRecord(text2, text);
		record.hke(this.currentUser);
		record.hkc(text4);
		record.hkd(text6);
		record.hkg(this.accountLookup.EditValue.ToString());
		record.hkh(text5);
		record.hkd(num);
		record.hke(num2);
		record.hkf(num3);
		record.hkg(num4);
		record.hkh(num5);
		record.hki(num8);
		record.hkj(num6);
		record.hkk(num7);
		// Values go back into the row only when vys returns the default FilterResult.
		ValueConverter.FilterResult result = record.vys();
		if (result == default(ValueConverter.FilterResult))
		{
			this.itemsGrid.SetRowCellValue(lng, StringLookup.alk(-374550140), record.hkc());
			this.itemsGrid.SetRowCellValue(lng, StringLookup.alk(-374601142), record.vyr());
			// These two cells are rewritten only when the record changed their value.
			if (num2 != record.hkd())
			{
				this.itemsGrid.SetRowCellValue(lng, StringLookup.alk(-374521268), record.hkd());
			}
			if (num6 != record.hki())
			{
				this.itemsGrid.SetRowCellValue(lng, StringLookup.alk(-374550213), record.hki());
			}
			this.itemsGrid.SetRowCellValue(lng, StringLookup.alk(-374600381), record.hkj());
			this.itemsGrid.RefreshData();
		}
	}

	private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		// A negative handle, such as the new-item row or a group row, makes the column editable.
		// Any real data row locks it.
		if (e.FocusedRowHandle < 0)
		{
			this.editableColumn.OptionsColumn.AllowEdit = true;
			return;
		}
		this.editableColumn.OptionsColumn.AllowEdit = false;
	}

	private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		object cellValue = e.CellValue;
		int rowHandle = e.RowHandle;
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringLookup.alk(-374601142)))
		{
			double num = 0.0;
			num = Convert.ToDouble(cellValue);
			// The value must be positive. For example, -3 becomes 3 and 0 becomes 1, written back
			// into the cell. Positive values are left alone.
			if (num <= 0.0)
			{
				num = Math.Abs(num);
				if (num == 0.0)
				{
					num = 1.0;
				}
				this.itemsGrid.SetRowCellValue(rowHandle, fieldName, num);
				return;
			}
		}
		else
		{
			if (!fieldName.Equals(StringLookup.alk(-374550213)) && !fieldName.Equals(StringLookup.alk(-374521268)))
			{
				return;
			}
			double num2 = 0.0;
			num2 = Convert.ToDouble(cellValue);
			 // Only negatives change here. For example, -4 becomes 4 and both negative flags are
			 // set. Zero is kept.
			 if (num2 < 0) {
				num2 = Math.Abs(num2);
				this.hasNegativeAmount = true;
				this.hasNegativeValue = true;
				this.itemsGrid.SetRowCellValue(rowHandle, fieldName, num2);
				return;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		// The container is released only on an explicit dispose, not from the finalizer path.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}

public sealed partial class DocumentForm
{
	// Names that SaveDocument (DocumentForm.Save) and ApplyAbsoluteValue call. SaveRecord (DocumentForm.Records)
	// ends a successful save with the same steps: the number goes to changeLogger, the mode is
	// applied and the open lists are refreshed.
	private void wdb(string documentNo) { this.changeLogger.wpn(documentNo); }
	private void lln() { this.ApplyModeState(); }
	private void llq() { this.ActivateExistingForm(); }
	private void lls() { this.RecalculateTotals(); }
}

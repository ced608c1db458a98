/*
 * Handles editing of a record grid on a DevExpress form. Changing the focused row switches one
 * column between editable and read-only. Each cell's edit hook turns bad numbers in three columns
 * back into positive values. The save handler reads the selected row and several editor controls
 * into an ItemRecord, runs its vys check, and on Success writes the resulting values back into the
 * row and refreshes the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
#pragma warning disable 108, 114

public sealed partial class RecordEditForm : XtraForm
{
	/// <summary>
	/// The components container is released only when disposing is true (an explicit Dispose call,
	/// not finalization); the base class then releases the form itself.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// DevExpress gives data rows handles of zero or more and gives special rows, such as the
	/// new-item row, negative handles, so this column can be edited only on those special rows.
	/// </summary>
	private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			valueColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			valueColumn.OptionsColumn.AllowEdit = false;
		}
	}

	/// <summary>
	/// This runs for each cell as the grid picks its editor; instead of changing the editor it
	/// rewrites out-of-range values in place.
	/// </summary>
	private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		double num2;
		object cellValue;
		int rowHandle = e.RowHandle;
		cellValue = e.CellValue;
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
			// This column must be positive: -3 becomes 3, 0 becomes 1, and 2.5 is left alone and
			// not written back.
			if (num <= 0.0)
			{
				num = Math.Abs(num);
				if (num == 0.0)
				{
					num = 1.0;
				}
				gridView.SetRowCellValue(rowHandle, fieldName, num);
			}
		}
		else
		{
			// These two columns allow zero, so only negatives are flipped: -4 becomes 4, and
			// isChangeAllowed is cleared.
			if ((!fieldName.Equals(StringLookup.alk(-374550213)) && !fieldName.Equals(StringLookup.alk(-374521268))))
			{
				return;
			}
			num2 = 0.0;
			num2 = Convert.ToDouble(cellValue);
			if (num2<0.0)
			{
				num2 = Math.Abs(num2);
				isChangeAllowed = false;
				gridView.SetRowCellValue(rowHandle, fieldName, num2);
			}
		}
	}

	private void SaveRecord(object sender, EventArgs e)
	{
		ItemRecord menuPrinterSet;
		int selectedRowHandle = -1;
		string text = string.Empty;
		string kitchenName = string.Empty;
		string kitchenIP = string.Empty;
		string userCode = string.Empty;
		string userName = codeEditor.Text.Trim();
		string inSerialNumber = string.Empty;
		string kitchenHTML = string.Empty;
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4= 0.0;
		double num5 = 0.0;
		double num6 = 0.0;
		double num7 = 0.0;
		double num8 = 0.0;
		try
		{
			// No selection makes [0] throw, a null cell makes ToString throw, and a bad number
			// makes Convert throw; each goes to the catch, which clears text.
			selectedRowHandle = gridView.GetSelectedRows()[0];
			text = gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374550112)).ToString();
			kitchenName = gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374597164)).ToString();
			userCode = gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374572288)).ToString();
			inSerialNumber = gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374602098)).ToString();
			kitchenHTML = gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374550140)).ToString();
			num = Convert.ToDouble(gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374601142)));
			num4 = Convert.ToDouble(gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374521268)));
			// num5, num6 and num7 are set to zero here and num8 is never assigned, so all four
			// reach ItemRecord as 0.
			num5 = 0.0;
			num6 = 0.0;
			num7 = 0.0;
			num2 = Convert.ToDouble(gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374550213)));
			num3 = Convert.ToDouble(gridView.GetRowCellValue(selectedRowHandle, StringLookup.alk(-374600381)));
		}
		catch (Exception)
		{
			text = string.Empty;
		}
		// An empty text means the row was not read in full, either because no row was selected or
		// because a read failed; the save is abandoned with a message.
		if (text.Equals(string.Empty))
		{
			kitchenIP = string.Format(StringLookup.alk(-374805956), new object[0]);
			MessageBox.Show(kitchenIP, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		menuPrinterSet = new ItemRecord(kitchenName, text);
		menuPrinterSet.hke(currentUser);
		// The hk* setters are overloaded by argument type, so hkc(string) and hkc(double) below
		// are separate calls.
		menuPrinterSet.hkc(inSerialNumber);
		menuPrinterSet.hkd(userCode);
		menuPrinterSet.hkg(Convert.ToString(categoryLookUp.EditValue));
		menuPrinterSet.hkf(statusEditor.EditValue.ToString());
		menuPrinterSet.hkc(Convert.ToDouble(amountEdit.EditValue));
		menuPrinterSet.hkh(kitchenHTML);
		menuPrinterSet.hkd(num);
		menuPrinterSet.hke(num4);
		menuPrinterSet.hkf(num5);
		menuPrinterSet.hkg(num6);
		menuPrinterSet.hkh(num7);
		menuPrinterSet.hki(num8);
		menuPrinterSet.hkj(num2);
		menuPrinterSet.hkk(num3);
		// Only Success writes back; any other result leaves the row as it was and shows no
		// message.
		ValueConverter.FilterResult result = menuPrinterSet.vys();
		if (result == ValueConverter.FilterResult.Success)
		{
			// The record's getters are read after vys, so each column gets the value as it stands
			// after the check.
			gridView.SetRowCellValue(selectedRowHandle, StringLookup.alk(-374550140), menuPrinterSet.hkc());
			gridView.SetRowCellValue(selectedRowHandle, StringLookup.alk(-374601142), menuPrinterSet.vyr());
			gridView.SetRowCellValue(selectedRowHandle, StringLookup.alk(-374521268), menuPrinterSet.hkd());
			gridView.SetRowCellValue(selectedRowHandle, StringLookup.alk(-374550213), menuPrinterSet.hki());
			gridView.SetRowCellValue(selectedRowHandle, StringLookup.alk(-374600381), menuPrinterSet.hkj());
			gridView.RefreshData();
		}
	}
}

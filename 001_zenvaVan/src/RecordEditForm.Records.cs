/*
 * Backs the item grid of an edit form. It loads a document's item rows into totalsTable and their
 * linked sub-rows into linesTable, keeps each row's price, quantity, discount and line total in
 * step as cells change, and writes the document through one RecordWriter batch. Rows of one item
 * type get sub-rows from timeSource.FetchTable, linked by storing the item row's key in each
 * sub-row's parent-key column. The shared counter itemCount is raised by LoadItems and incremented
 * for each new row, so new keys end in a fresh number. HandleCellValueChanged sets isRefreshing,
 * and HandleSelectionChanged consumes it to recalculate totals once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class RecordEditForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Rebuilds totalsTable from the document's stored item rows, binds it to itemGrid and
	/// recomputes totals.
	/// </summary>
	private void LoadItems(string code)
	{
		DataTable result;
		int index;
		DataRow row;
		int lineNumber = 0;
		// The query is built on dataAccess.uf in three calls: one with a single argument, one
		// naming the document code, then the call that fills result and returns an error code.
		this.dataAccess.uf(StringLookup.alk(-374799474));
		this.dataAccess.uf(StringLookup.alk(-374598005), code);
		result = null;
		int errorCode = this.dataAccess.uf(StringLookup.alk(-374597992), ref result);
		// A positive code returns before CreateItemsTable, so the grid keeps its previous table
		// and totals; zero or negative goes on, and a null result still yields an empty bound
		// table.
		if (errorCode > 0) {
			return;
		}
		this.CreateItemsTable();
		if (result != null) {
			for (index = 0; index < result.Rows.Count; index++) {
				row = this.totalsTable.NewRow();
				// The number is taken from the stored key column through ValueConverter.wlw, and
				// itemCount keeps the largest seen. For example, keys giving 3, 7 and 5 leave
				// itemCount at 7 (if it was lower), so the next new row's key ends in 8.
				lineNumber = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374597164)])));
				row[StringLookup.alk(-374597164)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374597164)]);
				// Loaded rows get their own status constant, distinct from the freshly added and
				// changed statuses set by the edit handlers.
				row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				row[StringLookup.alk(-374521051)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374521051)]);
				row[StringLookup.alk(-374572288)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374572288)]);
				row[StringLookup.alk(-374597320)] = ValueConverter.wmj(result.Rows[index][StringLookup.alk(-374597320)]);
				row[StringLookup.alk(-374550112)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374550112)]);
				row[StringLookup.alk(-374602098)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374602098)]);
				row[StringLookup.alk(-374601142)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374601142)]);
				row[StringLookup.alk(-374797038)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374797038)]);
				row[StringLookup.alk(-374550140)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374550140)]);
				row[StringLookup.alk(-374550213)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374550213)]);
				row[StringLookup.alk(-374521268)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374521268)]);
				row[StringLookup.alk(-374600381)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374600381)]);
				row[StringLookup.alk(-374436580)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374436580)]);
				row[StringLookup.alk(-374802452)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374802452)]);
				row[StringLookup.alk(-374550727)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374550727)]);
				this.totalsTable.Rows.Add(row);
				if (lineNumber > this.itemCount) {
					this.itemCount = lineNumber;
				}
			}
		}
		// Binding comes before RecalculateTotals so the totals are computed from the table just
		// built.
		this.itemGrid.DataSource = this.totalsTable;
		this.RecalculateTotals();
		result = null;
	}

	/// <summary>
	/// Fills linesTable with the document's stored sub-rows, filtered by both the document code and
	/// currentUser. Each sub-row keeps, in the parent-key column, the key of the item row it
	/// belongs to; this is the same column AppendPriceRows fills.
	/// </summary>
	private void LoadPriceRows(string code)
	{
		this.dataAccess.uf(StringLookup.alk(-374799533));
		this.dataAccess.uf(StringLookup.alk(-374598005), code);
		this.dataAccess.uf(StringLookup.alk(-374477599), this.currentUser);
		DataTable result = null;
		int errorCode = this.dataAccess.uf(StringLookup.alk(-374597992), ref result);
		// On a positive error code, CreateHistoryTable is not run and linesTable keeps whatever
		// rows it had.
		if (errorCode > 0) {
			return;
		}
		this.CreateHistoryTable();
		if (result != null) {
			for (int index = 0; index < result.Rows.Count; index++) {
				DataRow row = this.linesTable.NewRow();
				row[StringLookup.alk(-374597164)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374597164)]);
				row[StringLookup.alk(-374801315)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374801315)]);
				row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				row[StringLookup.alk(-374521051)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374521051)]);
				row[StringLookup.alk(-374550112)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374550112)]);
				row[StringLookup.alk(-374521626)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374521626)]);
				row[StringLookup.alk(-374602098)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374602098)]);
				row[StringLookup.alk(-374601142)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374601142)]);
				row[StringLookup.alk(-374550140)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374550140)]);
				row[StringLookup.alk(-374817084)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374817084)]);
				row[StringLookup.alk(-374817068)] = ValueConverter.wmh(result.Rows[index][StringLookup.alk(-374817068)]);
				row[StringLookup.alk(-374550213)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374550213)]);
				row[StringLookup.alk(-374600381)] = ValueConverter.wmi(result.Rows[index][StringLookup.alk(-374600381)]);
				this.linesTable.Rows.Add(row);
			}
		}
		result = null;
	}
	
	/// <summary>
	/// Reprices every row of the grid's table against the current category, status text and amount,
	/// then recomputes each line total and the totals.
	/// </summary>
	private void RecalculateRows()
	{
		double price;
		DataTable table = (DataTable)this.itemGrid.DataSource;
		string itemCode = string.Empty;
		string unit = string.Empty;
		price = 0.0;
		double quantity = 0.0;
		// The amount editor is toggled before the null check, so it follows the status text even
		// when no table is bound.
		if (this.statusEditor.Text.Equals(AppSettings.UserId)) {
			this.amountEdit.Enabled = false;
		} else {
			this.amountEdit.Enabled = true;
		}
		if (table == null) {
			return;
		}
		foreach (DataRow row in table.Rows) {
			row.BeginEdit();
			itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
			unit = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
			quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
			price = this.timeSource.FetchRoundedAmount(itemCode , Convert.ToString(this.categoryLookUp.EditValue) , unit , quantity , this.statusEditor.Text , Convert.ToDouble(this.amountEdit.EditValue));
			// The price is rounded to the number of decimals given by AppSettings.UserName.
			// Math.Round throws if that count is below 0 or above 15.
			price = Math.Round(price, AppSettings.UserName);
			row[StringLookup.alk(-374550213)] = price;
			// The line total is price less a percentage discount, times quantity. For example,
			// price 10, discount 20 and quantity 3 give (10 - 20 / 100.0 * 10) * 3 = 24.
			row[StringLookup.alk(-374600381)] = ((price - ValueConverter.wmi(row[StringLookup.alk(-374521268)]) / 100.0 * price) * ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
			// Every repriced row not still new is marked changed, so saving includes it even if its
			// values are unchanged.
			if (!ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890))) {
				row[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
			}
			row.EndEdit();
		}
		// RecalculateAmount is called directly with null sender and args once every row has been
		// repriced.
		this.RecalculateTotals();
		this.RecalculateAmount(null , null);
	}
	
	/// <summary>
	/// Adds one sub-row to linesTable for each row of timeSource.FetchTable(itemCode). Each sub-row
	/// is priced for its own component code, unit and quantity using the header's category, status
	/// and amount. parentKey ties every added sub-row to the item row that caused it.
	/// </summary>
	private void AppendPriceRows(string itemCode , string parentKey)
	{
		DataRow row;
		object[] keyParts;
		int lineNumber = 1;
		double quantity;
		string unit;
		double price;
		DataTable source = this.timeSource.FetchTable(itemCode);
		foreach (DataRow sourceRow in source.Rows) {
			string componentCode = ValueConverter.wmh(sourceRow[StringLookup.alk(-374521626)]);
			unit = ValueConverter.wmh(sourceRow[StringLookup.alk(-374550140)]);
			string category = Convert.ToString(this.categoryLookUp.EditValue);
			quantity = ValueConverter.wmi(sourceRow[StringLookup.alk(-374601142)]);
			double amount = Convert.ToDouble(this.amountEdit.EditValue);
			price = this.timeSource.FetchRoundedAmount(componentCode , category , unit , quantity , this.statusEditor.Text , amount);
			// Sub-row totals carry no discount: quantity 2 at price 7.5 gives 15.
			double total = quantity*price;
			// The key is document code, owner text, item code, current ticks and a counter
			// starting at 1, joined by one separator. Keys from one call still differ by their
			// trailing counter if the ticks repeat across iterations.
			keyParts = new object[9];
			keyParts[0] = this.codeEditor.Text;
			keyParts[1] = StringLookup.alk(-374586280);
			keyParts[2] = this.ownerEditor.Text;
			keyParts[3] = StringLookup.alk(-374586280);
			keyParts[4] = itemCode;
			keyParts[5] = StringLookup.alk(-374586280);
			keyParts[6] = DateTime.Now.Ticks.ToString();
			keyParts[7] = StringLookup.alk(-374586280);
			keyParts[8] = lineNumber;
			string rowKey = string.Concat(keyParts);
			row = this.linesTable.NewRow();
			row[StringLookup.alk(-374550112)] = itemCode;
			row[StringLookup.alk(-374521051)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374521051)]);
			// Sub-rows start with the freshly added status, which the edit handlers check before
			// switching a row to the changed status.
			row[StringLookup.alk(-374597339)] = StringLookup.alk(-374597890);
			row[StringLookup.alk(-374597164)] = rowKey;
			row[StringLookup.alk(-374801315)] = parentKey;
			row[StringLookup.alk(-374521626)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374521626)]);
			row[StringLookup.alk(-374602098)] = ValueConverter.wmh(sourceRow[StringLookup.alk(-374602098)]);
			row[StringLookup.alk(-374601142)] = quantity;
			row[StringLookup.alk(-374550140)] = unit;
			row[StringLookup.alk(-374550213)] = price;
			row[StringLookup.alk(-374600381)] = total;
			this.linesTable.Rows.Add(row);
			lineNumber += 1;
		}
	}
	
	/// <summary>
	/// Saves the document according to editMode. In New mode it only notifies changeTracker and
	/// switches to View. In Add or Edit mode it runs one RecordWriter batch of three procedures and
	/// switches to View only when that batch returns 0.
	/// </summary>
	private void SaveDocument(bool confirm)
	{
		RecordWriter writer;
		string message , code , documentCode;
		int result;
		// Permission is checked only for Add and Edit; a save in New mode skips the check.
		if (this.editMode == ValueConverter.EditMode.Add || this.editMode == ValueConverter.EditMode.Edit) {
			bool allowed = this.accessChecker.jzt(StringLookup.alk(-374798899) , PermissionChecker.AccessLevel.Save , true);
			if (allowed == false) {
				return;
			}
		}
		message = string.Empty;
		result = 0;
		documentCode = this.codeEditor.Text.Trim();
		code = this.codeEditor.Text.Trim();
		ValueConverter.wlt(0);
		// In any other mode the message stays empty, but the Yes/No box is still shown and No
		// still cancels.
		if (confirm) {
			if (this.editMode == ValueConverter.EditMode.New) {
				message = string.Format(StringLookup.alk(-374603617) , code);
			} else if (this.editMode == ValueConverter.EditMode.Add || this.editMode == ValueConverter.EditMode.Edit) {
				message = string.Format(StringLookup.alk(-374603569) , code);
			}
			if (MessageBox.Show(message , AppInfo.ezh , MessageBoxButtons.YesNo , MessageBoxIcon.Question) == DialogResult.No) {
				return;
			}
		}
		if (this.editMode == ValueConverter.EditMode.New) {
			ValueConverter.wlt(50);
			this.changeTracker.wpn(code);
			this.editMode = ValueConverter.EditMode.View;
			this.UpdateButtonsForMode();
			ValueConverter.wlt(100);
		} else if (this.editMode == ValueConverter.EditMode.Add || this.editMode == ValueConverter.EditMode.Edit) {
			// Three procedures are queued in order (QueueReport's, then this.cur, then
			// this.formCode), each with the same named value holding the trimmed document code,
			// and each closed by dlz before the next.
			writer = new RecordWriter();
			string error = string.Empty;
			ValueConverter.wlt(20);
			this.QueueReport(documentCode , ref writer);
			ValueConverter.wlt(30);
			writer.dly(RecordWriter.BatchKind.Procedure , this.cur);
			writer.dly(StringLookup.alk(-374597610) , StringLookup.alk(-374582135) , documentCode , string.Empty);
			writer.dlz();
			ValueConverter.wlt(50);
			writer.dly(RecordWriter.BatchKind.Procedure , this.formCode);
			writer.dly(StringLookup.alk(-374597610) , StringLookup.alk(-374582135) , documentCode , string.Empty);
			writer.dlz();
			ValueConverter.wlt(80);
			// dly(out error) runs the batch. On any nonzero result the error text is shown and
			// editMode is left unchanged, so the same save can be tried again.
			result = writer.dly(out error);
			writer = null;
			if (result == 0) {
				this.ActivateOpenForm();
				this.changeTracker.wpn(code);
				this.editMode = ValueConverter.EditMode.View;
				this.UpdateButtonsForMode();
				ValueConverter.wlt(100);
				return;
			}
			message = StringLookup.alk(-374598520) + error;
			MessageBox.Show(message , AppInfo.ezh , MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
		}
	}
	
	/// <summary>
	/// Queues one procedure named by a lookup string with the document code, closed by dlz.
	/// SaveDocument calls it first, so it runs ahead of the form's own procedures.
	/// </summary>
	private void QueueReport(string documentCode , ref RecordWriter writer)
	{
		writer.dly(RecordWriter.BatchKind.Procedure , StringLookup.alk(-374799252));
		writer.dly(StringLookup.alk(-374597610) , StringLookup.alk(-374582135) , documentCode , string.Empty);
		writer.dlz();
	}
	
	/// <summary>
	/// Brackets SaveRecord between ValueConverter.tcb and tcc, the same pairing HandleSaveClick
	/// uses around SaveDocument(true).
	/// </summary>
	private void HandleRefreshClick(object sender , System.EventArgs e)
	{
		ValueConverter.tcb();
		this.SaveRecord();
		ValueConverter.tcc();
	}


	private void HandleCancelClick(object sender , System.EventArgs e)
	{
		// Cancelling is refused in Add and New mode with a message. In other modes it clears the
		// fields, switches to New and fills a new document number.
		bool allowed = this.accessChecker.jzt(StringLookup.alk(-374798899) , PermissionChecker.AccessLevel.Cancel , true);
		if (allowed == false)
			return;
		if (this.editMode == ValueConverter.EditMode.Add || this.editMode == ValueConverter.EditMode.New) {
			string message = string.Format(StringLookup.alk(-374598408) , this.codeEditor.EditValue);
			MessageBox.Show (message , AppInfo.ezh , MessageBoxButtons.OK , MessageBoxIcon.Question);
			return;
		}
		this.ResetFields();
		this.editMode = ValueConverter.EditMode.New;
		this.UpdateButtonsForMode();
		this.FillDocumentNumber();
	}

	private void HandleSaveClick(object sender , System.EventArgs e)
	{
		ValueConverter.tcb();
		this.SaveDocument(true);
		ValueConverter.tcc();
	}

	private void HandleCloseClick(object sender , System.EventArgs e)
	{
		this.Close();
	}
	
	private void HandleDeleteClick(object sender , System.EventArgs e)
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		string rowKey = string.Empty;
		string message = string.Empty;
		string itemType = string.Empty;
		// Any failure here (no selected row, or a null cell whose ToString throws) leaves itemCode
		// empty and the method returns without asking.
		try {
			rowHandle = this.gridView.GetSelectedRows()[0];
			itemCode = this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374550112)).ToString();
			rowKey = this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374597164)).ToString();
			itemType = this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374572288)).ToString();
		} catch (Exception) {
		}
		if (itemCode.Equals(string.Empty)) {
			return;
		}
		message = string.Format(StringLookup.alk(-374598552) , itemCode);
		if (MessageBox.Show(message , AppInfo.ezh , MessageBoxButtons.YesNo , MessageBoxIcon.Question) == DialogResult.Yes) {
			this.gridView.DeleteRow(rowHandle);
			// For the item type that has sub-rows, ValueConverter.wme also receives linesTable and
			// the deleted row's key, which AppendPriceRows stored as the sub-rows' parent key.
			if (itemType.Equals(StringLookup.alk(-374582383))) {
				ValueConverter.wme(this.linesTable , rowKey);
			}
			ValueConverter.wmd(this.itemGrid.DataSource as DataTable);
			this.RecalculateTotals();
		}
	}

	/// <summary>
	/// Reacts to a new grid selection: it sets whether the value column is editable, enables the
	/// row-cancel button only for the sub-row item type, and shows the item's image, caption and
	/// lookup entry.
	/// </summary>
	private void HandleSelectionChanged(object sender , DevExpress.Data.SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string itemCode = string.Empty;
		string itemType = string.Empty;
		try {
			rowHandle = this.gridView.GetSelectedRows()[0];
			itemCode = this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374550112)).ToString();
			this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374521051)).ToString();
			this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374550140)).ToString();
			itemType = this.gridView.GetRowCellValue(rowHandle , StringLookup.alk(-374572288)).ToString();
		} catch (Exception) {
		}
		// rowHandle stays -1 only when reading the selection fails, and only then is the value
		// column left editable.
		if (rowHandle < 0) {
			this.valueColumn.OptionsColumn.AllowEdit = true;
		} else {
			this.valueColumn.OptionsColumn.AllowEdit = false;
		}
		if (itemType.Equals(StringLookup.alk(-374582383))) {
			this.cancelRowButton.Enabled = true;
		} else {
			this.cancelRowButton.Enabled = false;
		}
		// Runs the totals recalculation deferred by HandleCellValueChanged once, then clears the
		// flag.
		if (this.isRefreshing == true) {
			this.RecalculateTotals();
			this.isRefreshing = false;
		}
		if (itemCode.Equals(string.Empty)) {
			return;
		}
		this.valueColumn.OptionsColumn.AllowEdit = false;
		this.timeSource.LoadImageAndCaption (itemCode , this.imageEdit , this.statusLabel);
		this.controlBinder.msv (this.lookupItemCombo , itemCode);
	}
	
		
	/// <summary>
	/// Dispatches on the edited column and recomputes the row. An item code fills the row from
	/// codeGenerator and prices it. Quantity, price or discount recompute the line total. Every
	/// path ends by recomputing totals and setting isRefreshing.
	/// </summary>
	private void HandleCellValueChanged(object sender , DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		double price,quantity;
		string itemCode,unit;
		double discount;
		string[] keyParts;
		string rowStatus;
		double lineTotal,minimumPrice;
		string itemType;
		int lineNumber;
		object newValue = e.Value;
		quantity= 0.0;
		price= 0.0;
		discount=0.0;
		string itemName , groupCode , remark;
		double firstRate = 0.0;
		double secondRate = 0.0;
		double thirdRate = 0.0;
		lineTotal = 0.0;
		minimumPrice = 0.0;
		itemName = string.Empty;
		unit = string.Empty;
		itemCode = string.Empty;
		groupCode = string.Empty;
		itemType = string.Empty;
		remark = string.Empty;
		rowStatus = string.Empty;
		int existingLine;
		string rowKey;
		string priceMode = string.Empty;
		lineNumber = 0;
		existingLine = -1;
		try {
			// If the status cell cannot be read, rowStatus stays empty, and the new-row path below
			// then gives the row the freshly added status.
			rowStatus = this.gridView.GetRowCellValue(e.RowHandle , StringLookup.alk(-374597339)).ToString();
		} catch (Exception) {
		}
		if(e.Column.FieldName.Equals(StringLookup.alk(-374550112))) {
			itemCode = this.codeGenerator.waz();
			itemName = this.codeGenerator.jzk();
			unit = this.codeGenerator.jzl();
			groupCode = this.codeGenerator.jzo();
			price = this.codeGenerator.wba();
			remark = this.codeGenerator.jzn();
			itemType = this.codeGenerator.jzp();
			this.codeGenerator.jzh();
			// lineNumber starts from ValueConverter.tca over totalsTable and is incremented once
			// for a new row before being written.
			lineNumber = ValueConverter.tca(this.totalsTable);
			quantity = 1.0;
			// If reading quantity throws, quantity stays 1 and existingLine stays -1, so the row
			// is treated as new. The existing line number is read only after the quantity read
			// succeeds.
			try {
				quantity = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle , StringLookup.alk(-374601142)));
				existingLine= Convert.ToInt32(this.gridView.GetRowCellValue(e.RowHandle , StringLookup.alk(-374597320)));
			} catch (Exception) {
			}
			price = this.timeSource.FetchRoundedAmount(itemCode, Convert.ToString(this.categoryLookUp.EditValue) , unit , quantity , this.statusEditor.Text , Convert.ToDouble(this.amountEdit.EditValue));
			// The minimum-price check runs once per isChangeAllowed, and only when AppSettings.bxj
			// matches the lookup string. A price at or below FetchConvertedAmount shows
			// ValueConverter.tbz. The flag is cleared either way.
			if (this.isChangeAllowed) {
				if (AppSettings.bxj.Equals(StringLookup.alk(-374586809))) {
					minimumPrice= this.timeSource.FetchConvertedAmount(itemCode, unit, this.statusEditor.Text, Convert.ToDouble(this.amountEdit.EditValue));
					if (price <= minimumPrice) {
						MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				this.isChangeAllowed = false;
			}
			// This is the only call that fills the three rates. In the price and discount branches
			// below, the rates passed to tcb are still 0.0.
			this.controlBinder.msv(Convert.ToString(this.categoryLookUp.EditValue), itemCode, out priceMode, out discount, out firstRate, out secondRate, out thirdRate);
			// For this price mode, the returned discount goes to lengthEditor instead and the
			// local discount is zeroed.
			if (priceMode.Equals(StringLookup.alk(-374801649))) {
				this.lengthEditor.EditValue = discount;
				discount = 0.0;
			}
			// A row with no positive line number gets a new key, line number and status. An
			// existing row keeps its key and line number and only has its item values replaced.
			if (existingLine <= 0) {
				this.itemCount++;
				lineNumber++;
				// Key parts are document code, owner text, current ticks and the incremented
				// itemCount, joined by one separator. For example, with itemCount 7 the key ends
				// in 8.
				keyParts = new string[7];
				keyParts[0] = this.codeEditor.Text;
				keyParts[1] = StringLookup.alk(-374586280);
				keyParts[2] = this.ownerEditor.Text;
				keyParts[3] = StringLookup.alk(-374586280);
				keyParts[4] = DateTime.Now.Ticks.ToString();
				keyParts[5] = StringLookup.alk(-374586280);
				keyParts[6] = this.itemCount.ToString();
				rowKey = string.Concat(keyParts);
				if (rowStatus.Equals(string.Empty)) {
					this.gridView.SetRowCellValue (e.RowHandle , StringLookup.alk(-374597339), StringLookup.alk(-374597890));
				}
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), rowKey);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), lineNumber);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), remark);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), groupCode);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemType);
				this.valueColumn.OptionsColumn.AllowEdit= false;
				// Only this item type pulls in sub-rows, all keyed to the row key just written.
				if (itemType.Equals(StringLookup.alk(-374582383))) {
					this.AppendPriceRows(itemCode, rowKey);
				}
			} else {
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), unit);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550727), remark);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374802452), string.Empty);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), quantity);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521268), 0);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374436580), 0);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), groupCode);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), itemType);
			}
			this.controlBinder.msv(this.lookupItemCombo, itemCode);
		} else if(e.Column.FieldName.Equals(StringLookup.alk(-374601142))) {
			try {
				price=Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				itemCode=this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)).ToString();
				unit=this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)).ToString();
				itemType=this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374572288)).ToString();
				// Quantity is taken as an absolute value, so typing -3 prices and totals the row
				// as 3.
				quantity=Math.Abs(Convert.ToDouble(newValue));
				discount = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
				// Rows of the sub-row item type keep their current price; other rows are repriced
				// for the new quantity.
				if (!itemType.Equals(StringLookup.alk(-374582383))) {
					price = this.timeSource.FetchRoundedAmount(itemCode, Convert.ToString(this.categoryLookUp.EditValue), unit , quantity , this.statusEditor.Text , Convert.ToDouble(this.amountEdit.EditValue));
				}
				// For example, quantity 2, price 50 and discount 10 give 2 * (50 - 0.1 * 50) = 90.
				lineTotal = quantity * (price - ((discount / 100.0) * price));
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213) , price);
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381) , lineTotal);
				// A row still carrying the freshly added status keeps it; any other row is
				// switched to the changed status.
				if (!rowStatus.Equals(StringLookup.alk(-374597890))) {
					this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339) , StringLookup.alk(-374597910));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringLookup.alk(-374797038))) {
			// Editing this column, like the next one, recomputes nothing in the row and only
			// updates its status.
			try {
				if (!rowStatus.Equals(StringLookup.alk(-374597890))) {
					this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringLookup.alk(-374802452))) {
			try {
				if (!rowStatus.Equals(StringLookup.alk(-374597890))) {
					this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringLookup.alk(-374550213))) {
			try {
				// The typed price is used as an absolute value for the line total. The tcb result
				// below is used only for the minimum check and is not written to the row.
				price = Math.Abs(Convert.ToDouble(newValue));
				quantity = Math.Abs(Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount= Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521268)));
				lineTotal= quantity*(price - ((discount / 100.0) * price));
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (this.isChangeAllowed) {
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809))) {
						try {
							itemCode=Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit=Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						} catch (Exception) {
						}
						price= ValueConverter.tcb(quantity , price , discount , firstRate , secondRate , thirdRate);
						minimumPrice= this.timeSource.FetchConvertedAmount(itemCode, unit, this.statusEditor.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice) {
							MessageBox.Show(ValueConverter.tbz, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isChangeAllowed = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890))) {
					this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			} catch (Exception) {
			}
		} else if (e.Column.FieldName.Equals(StringLookup.alk(-374521268))) {
			try {
				price = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				quantity = Math.Abs(Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				// The discount is used as an absolute value, so -10 and 10 give the same line
				// total.
				discount = Math.Abs(Convert.ToDouble(newValue));
				lineTotal= quantity*(price - ((discount / 100.0) * price));
				this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), lineTotal);
				if (this.isChangeAllowed) {
					if (AppSettings.bxj.Equals(StringLookup.alk(-374586809))) {
						try {
							itemCode=Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
							unit=Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
						} catch (Exception) {
						}
						price= ValueConverter.tcb(quantity , price , discount , firstRate , secondRate , thirdRate);
						minimumPrice= this.timeSource.FetchConvertedAmount(itemCode, unit, this.statusEditor.Text, Convert.ToDouble(this.amountEdit.EditValue));
						if (price <= minimumPrice) {
							MessageBox.Show(ValueConverter.tbz,AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					this.isChangeAllowed = false;
				}
				if (!rowStatus.Equals(StringLookup.alk(-374597890))) {
					this.gridView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			} catch (Exception) {
			}
		}
		// Totals are recomputed on every edit. isRefreshing makes the next selection change
		// recompute them again once.
		this.RecalculateTotals();
		this.isRefreshing=true;
	}
	
	/// <summary>
	/// Reprices a row when its unit is changed, using the new value in e.Value. It acts only when
	/// the focused column is the unit column and the row has an item code.
	/// </summary>
	private void HandleRateChanged(object sender , DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		string itemCode=string.Empty;
		string unit=string.Empty;
		string columnName = string.Empty;
		double price= 0.0;
		double quantity = 0.0;
		try {
			itemCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle , StringLookup.alk(-374550112)));
			quantity = Convert.ToDouble(this.gridView.GetRowCellValue(e.RowHandle , StringLookup.alk(-374601142)));
			// The focused column, not e.Column, decides the branch. If any read fails, columnName
			// stays empty and nothing is repriced.
			columnName = this.gridView.FocusedColumn.FieldName;
		} catch (Exception) {
		}	
		if (itemCode.Equals(string.Empty)) {
			return;
		}	
		if (columnName.Equals(StringLookup.alk(-374550140))) {
			unit = e.Value . ToString();
			price= this.timeSource.FetchRoundedAmount (itemCode , Convert.ToString(this.categoryLookUp.EditValue) , unit , quantity , this.statusEditor.Text , Convert.ToDouble(this.amountEdit.EditValue));
			this.gridView.SetRowCellValue (e.RowHandle , StringLookup.alk(-374550213) , price);
		}	
	}
}

/*
 * Saves an invoice header and its item lines as one batched write, choosing an insert path or an
 * update path from the form's edit state. SaveRecord first checks the required fields, the item
 * grid and the payment totals, and returns -1 as soon as one check fails. Both paths queue their
 * commands on a single RecordWriter and run them with one Execute call: the header command, detail
 * commands, stock and cost postings, code replacement, linked records, the journal and deposit
 * postings. After a successful Execute, the form's remembered code, paid amount and detail
 * selection are taken from the saved values, and the record is reloaded in View state. Progress is
 * reported through ValueConverter as the steps advance.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace zenvaVan;
public sealed partial class InvoiceForm : XtraForm
{
	/// <summary>
	/// Returns 0 when the queued batch executes, 1 when Execute reports failure, and -1 when the
	/// save stops before Execute. That covers the access check, validation, the duplicate-code
	/// check, the saved-line pre-read, or a state that is neither Add nor Edit. The showMessage
	/// flag only controls the success message box; warnings and error reports are shown regardless.
	/// </summary>
	private int SaveRecord(bool showMessage)
	{
		// The access check applies only in Edit state, and a refusal returns -1 without a message
		// from this method. Add state is not checked here.
		if (this.currentState == ValueConverter.EditMode.Edit && !AccessChecker.HasAccess(StringLookup.Get(-374782374), PermissionChecker.AccessLevel.Edit, true))
		{
			return -1;
		}
		// message is reused for every warning and for the final success or failure text.
		string message = string.Empty;
		// Filled by Execute when the batch fails and passed to ErrorReporter together with the
		// message.
		string errorDetail = string.Empty;
		// result does two jobs: it counts processed rows for the progress updates, and it later
		// holds the Execute return code.
		int result = -1;
		// The trimmed code is the key written to the header and to every detail row. It is
		// compared with this.currencyCode to detect a changed code, and it is used in the
		// duplicate check.
		string code = this.codeEdit.Text.Trim();
		// A code made only of spaces trims to empty and is rejected, and focus moves back to the
		// code editor.
		if (this.codeEdit.Text.Trim().Equals(string.Empty))
		{
			message = StringLookup.Get(-374597448);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.codeEdit.Focus();
			return -1;
		}
		// Only a null date value is rejected here; the date's range is not checked.
		if (this.dateEdit.EditValue == null)
		{
			message = StringLookup.Get(-374597485);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.dateEdit.Focus();
			return -1;
		}
		// The category is checked by its displayed text, so a lookup showing no text is treated as
		// missing even if EditValue is set.
		if (this.categoryLookUp.Text.Trim().Equals(string.Empty))
		{
			message = StringLookup.Get(-374782465);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.categoryLookUp.Focus();
			return -1;
		}
		// The type combo is checked by EditValue, unlike the category, which is checked by its
		// displayed text.
		if (this.typeComboBox.EditValue == null)
		{
			message = StringLookup.Get(-374601348);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.typeComboBox.Focus();
			return -1;
		}
		// The explicit cast requires the grid's DataSource to be a DataTable, otherwise an
		// InvalidCastException is thrown. The table is used as the current set of item lines in
		// both paths.
		DataTable items = (DataTable)this.itemsGrid.DataSource;
		// A missing table and an empty table both stop the save with the same warning.
		if (items == null)
		{
			message = StringLookup.Get(-374601382);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return -1;
		}
		if (items.Rows.Count == 0)
		{
			message = StringLookup.Get(-374601382);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return -1;
		}
		// Progress moves to 10 only once every field and grid check has passed.
		ValueConverter.SetProgress(10);
		double paid = 0.0;
		double change = 0.0;
		double total = 0.0;
		double paidAmount = 0.0;
		paid = Convert.ToDouble(this.paidEdit.EditValue);
		change = Convert.ToDouble(this.changeEdit.EditValue);
		total = Convert.ToDouble(this.totalEdit.EditValue);
		paidAmount = Convert.ToDouble(this.paidAmountEdit.EditValue);
		// Everything on the left is added, including change. For example, paid 50 + change 0 +
		// previous balance 20 + pending 0 + paid amount 10 = 80 is below a total of 100, so the
		// save stops. A total of 80 would pass.
		if (paid + change + this.previousBalance + this.pendingAdjustment + paidAmount < total)
		{
			message = StringLookup.Get(-374802664);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return -1;
		}
		// When change is positive and CheckLimit for the category returns zero or more, the save
		// returns -1 without showing a message from this method.
		if (change > 0.0 && AmountCalculator.CheckLimit(Convert.ToString(this.categoryLookUp.EditValue)) >= 0)
		{
			return -1;
		}
		// The amount required for this code may not exceed change. With a required amount of 30
		// and change of 25 the save stops, and with change of 0 any positive requirement stops it.
		if (AmountCalculator.GetRequiredAmount(code) > change)
		{
			message = StringLookup.Get(-374802620);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return -1;
		}
		// Only a return of exactly 1 from ValidateDetails stops the save; any other value lets it
		// continue.
		if (this.ValidateDetails() == 1)
		{
			return -1;
		}
		// now is a scratch variable that is reassigned before each read of a date part.
		DateTime now;
		// Add path: every header value is inserted, and every grid row becomes a new detail row.
		if (this.currentState == ValueConverter.EditMode.Add)
		{
			// A return of 1 means the code already exists in the header table. This duplicate
			// check runs only in Add state, so the update path does not repeat it for a changed
			// code.
			if (DataAccess2.Exists(this.headerTable, StringLookup.Get(-374597610), code) == 1)
			{
				message = string.Format(StringLookup.Get(-374597532), code);
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.codeEdit.Focus();
				return -1;
			}
			DateTime value;
			// When the date editor is editable, the date comes from the editor and the time of day
			// from the local clock at the moment of saving. For example, a picked date of 5 March
			// saved at 14:07:33 is stored as 5 March 14:07:33.
			if (!this.dateEdit.Properties.ReadOnly)
			{
				now = this.dateEdit.DateTime;
				int year = now.Year;
				now = this.dateEdit.DateTime;
				int month = now.Month;
				now = this.dateEdit.DateTime;
				value = new DateTime(year, month, now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				// When the editor is read-only, the header date is taken from
				// LedgerPosting.GetServerDate instead of the editor.
				value = LedgerPosting.GetServerDate();
			}
			// Commands are only queued on the writer; nothing reaches the store until Execute
			// runs, so every header, detail and posting command succeeds or fails as one batch
			// call.
			RecordWriter writer = new RecordWriter();
			// Opens the header insert. Every AddValue call up to EndCommand belongs to this
			// command.
			writer.BeginCommand(RecordWriter.BatchKind.Insert, this.headerTable);
			writer.AddValue(StringLookup.Get(-374597610), code);
			writer.AddValue(StringLookup.Get(-374601691), this.descriptionEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374817197), this.detailComboBox.EditValue);
			writer.AddValue(StringLookup.Get(-374600762), value);
			writer.AddValue(StringLookup.Get(-374572288), this.unitCode);
			writer.AddValue(StringLookup.Get(-374470548), this.categoryLookUp.EditValue);
			// Optional reference values are added only when non-empty. An omitted column is left
			// out of the insert entirely, whereas the update path writes null for it.
			if (!this.referenceLookUp.Text.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782681), this.referenceLookUp.EditValue);
			}
			if (!this.dateText.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782665), this.dateText);
			}
			if (!this.currencyCode2.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782714), this.currencyCode2);
			}
			if (!this.branchCode.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782699), this.branchCode);
			}
			writer.AddValue(StringLookup.Get(-374802898), this.sourceLookUp.EditValue);
			writer.AddValue(StringLookup.Get(-374586843), this.typeComboBox.EditValue);
			writer.AddValue(StringLookup.Get(-374599582), this.quantityEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374600856), this.statusComboBox.EditValue.ToString());
			writer.AddValue(StringLookup.Get(-374802883), this.totalQuantity);
			writer.AddValue(StringLookup.Get(-374802931), this.totalNet);
			writer.AddValue(StringLookup.Get(-374601676), this.subtotalEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374802920), this.amountEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374436549), this.deductionEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374436580), this.taxEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374802840), this.additionalEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374802824), this.totalEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374601723), this.remarksEdit.EditValue);
			// The change time uses the local clock even when the header date came from the server.
			writer.AddValue(StringLookup.Get(-374572788), DateTime.Now);
			writer.AddValue(StringLookup.Get(-374802873), this.headerValue1);
			writer.AddValue(StringLookup.Get(-374802860), this.headerValue2);
			writer.AddValue(StringLookup.Get(-374803036), this.headerValue3);
			writer.AddValue(StringLookup.Get(-374803024), this.headerValue4);
			writer.AddValue(StringLookup.Get(-374803072), this.headerValue5);
			writer.AddValue(StringLookup.Get(-374782620), this.headerValue6);
			writer.AddValue(StringLookup.Get(-374802961), this.headerValue7);
			writer.AddValue(StringLookup.Get(-374782604), this.headerValue8);
			writer.AddValue(StringLookup.Get(-374782652), this.headerValue9);
			writer.AddValue(StringLookup.Get(-374802949), this.paidEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374802996), this.changeEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374802980), this.balanceEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374803157), this.paymentReference);
			writer.AddValue(StringLookup.Get(-374803145), this.paidAmountEdit.EditValue);
			// An empty due date is stored as today's date, and a chosen due date is stored with
			// its time part removed.
			if (this.dueDateEdit.EditValue == null)
			{
				writer.AddValue(StringLookup.Get(-374803193), DateTime.Today);
			}
			else
			{
				now = this.dueDateEdit.DateTime;
				writer.AddValue(StringLookup.Get(-374803193), now.Date);
			}
			writer.AddValue(StringLookup.Get(-374782633), this.previousBalance);
			writer.AddValue(StringLookup.Get(-374782808), this.pendingAdjustment);
			// An empty linked code is written as an explicit null rather than being left out of
			// the insert.
			if (!this.linkedCode1.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782788), this.linkedCode1);
			}
			else
			{
				writer.AddValue(StringLookup.Get(-374782788), null);
			}
			if (!this.linkedCode2.Trim().Equals(string.Empty))
			{
				writer.AddValue(StringLookup.Get(-374782841), this.linkedCode2);
			}
			else
			{
				writer.AddValue(StringLookup.Get(-374782841), null);
			}
			writer.AddValue(StringLookup.Get(-374782827), this.linkedValue1);
			writer.AddValue(StringLookup.Get(-374782750), this.linkedValue2);
			writer.AddValue(StringLookup.Get(-374782734), this.firstAmount);
			writer.AddValue(StringLookup.Get(-374782780), this.secondAmount);
			writer.AddValue(StringLookup.Get(-374782762), this.thirdAmount);
			writer.AddValue(StringLookup.Get(-374782936), this.fourthAmount);
			writer.AddValue(StringLookup.Get(-374803178), this.includeSurcharge);
			// Store code and current user are written only on insert. The update path does not
			// include these two columns.
			writer.AddValue(StringLookup.Get(-374601703), AppSettings.StoreCode);
			writer.AddValue(StringLookup.Get(-374803104), ValueConverter.GetCurrentUser());
			// The computed value is derived from the header date, the numeric total and the
			// category as a string. The update path repeats the same call, so it is recalculated
			// on every save.
			writer.AddValue(StringLookup.Get(-374432848), ValueCalculator.Compute(this.dateEdit.DateTime, Convert.ToDouble(this.totalEdit.EditValue), Convert.ToString(this.categoryLookUp.EditValue)));
			writer.AddValue(StringLookup.Get(-374429475), this.taxRateEdit.EditValue);
			writer.AddValue(StringLookup.Get(-374429464), this.taxModeEdit.EditValue);
			// Closes the header command before the detail commands are queued on the same writer.
			writer.EndCommand();
			ValueConverter.SetProgress(20);
			// From here, result counts inserted lines so that progress can be reported.
			result = 0;
			// Each grid row queues one detail insert, then a cost posting and a stock posting, all
			// on the same writer.
			foreach (DataRow itemRow in items.Rows)
			{
				// These four values are read once for the stock posting after the detail insert.
				string itemCode = ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]);
				string unitName = ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]);
				double quantity = ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
				string kind = ValueConverter.ToText(itemRow[StringLookup.Get(-374572288)]);
				writer.BeginCommand(RecordWriter.BatchKind.Insert, this.detailTableName);
				writer.AddValue(StringLookup.Get(-374597164), ValueConverter.ToText(itemRow[StringLookup.Get(-374597164)]));
				writer.AddValue(StringLookup.Get(-374597320), ValueConverter.ToInteger(itemRow[StringLookup.Get(-374597320)]));
				// The header code, not any value in the row, links each detail row to the header.
				writer.AddValue(StringLookup.Get(-374597610), code);
				writer.AddValue(StringLookup.Get(-374550112), ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]));
				writer.AddValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]));
				writer.AddValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374446797)]));
				writer.AddValue(StringLookup.Get(-374550140), ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]));
				writer.AddValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374550213)]));
				writer.AddValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374521268)]));
				writer.AddValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782358)]));
				writer.AddValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782342)]));
				writer.AddValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782390)]));
				writer.AddValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374600381)]));
				writer.AddValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374436580)]));
				writer.AddValue(StringLookup.Get(-374572788), DateTime.Now);
				writer.AddValue(StringLookup.Get(-374802553), ValueConverter.ToText(itemRow[StringLookup.Get(-374802553)]));
				writer.AddValue(StringLookup.Get(-374802452), ValueConverter.ToText(itemRow[StringLookup.Get(-374802452)]));
				writer.EndCommand();
				// A new line is posted with 0 as the previous quantity and the line quantity as
				// the new quantity. This is the mirror of the deletion case in the update path,
				// which passes the old quantity and 0.
				LedgerPosting.PostCost(ValueConverter.ToText(itemRow[StringLookup.Get(-374802553)]), this.sourceLookUp.Text, ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374446797)]), 0.0, ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]), ref writer);
				// Stock is posted with the quantity negated against the detail selection's text.
				// For example, a line of 3 units posts -3, and the update path's deletion branch
				// posts +3 to undo it.
				LedgerPosting.PostStock(itemCode, this.detailComboBox.Text, unitName, -1.0 * quantity, kind, ref writer);
				result++;
				// Reports progress for the rows processed so far, out of the grid's row count.
				ValueConverter.UpdateProgress((double)items.Rows.Count, (double)result, 20, 80);
			}
			// When the code differs from the one held in this.currencyCode, references are
			// rewritten from the held code to the new one in the same batch.
			if (!this.currencyCode.Equals(code))
			{
				ReferenceUpdater.ReplaceCode(this.currencyCode, code, ref writer);
			}
			// Linked records and the journal are queued after all detail commands and before the
			// deposit, and share the writer and its single Execute.
			this.WriteLinkedRecords(ref writer);
			this.WriteJournal(ref writer);
			// The deposit is posted only for a non-zero paid amount. It is remembered once the
			// batch is written, so that a later edit can reverse exactly this amount.
			if (Convert.ToDouble(this.paidAmountEdit.EditValue) != 0.0)
			{
				LedgerPosting.PostDeposit(this.sourceLookUp.Text, Convert.ToDouble(this.paidAmountEdit.EditValue), ref writer);
			}
			// Execute runs the whole queued batch. A return of 0 means success, and any other
			// value is treated as failure, with errorDetail describing it.
			result = writer.Execute(out errorDetail);
			writer = null;
			if (result == 0)
			{
				// These three fields are the baseline for the next save. The paid amount is
				// reversed as a deposit, the code becomes the update's WHERE key and the old code,
				// and the detail text is used to reverse stock.
				this.previousPaidAmount = Convert.ToDouble(this.paidAmountEdit.EditValue);
				this.currencyCode = code;
				this.previousDetail = this.detailComboBox.Text;
				// Reloads the record by its saved code so that the form shows the stored values.
				this.ShowRecord(code);
				message = string.Format(StringLookup.Get(-374597671), code);
				if (showMessage)
				{
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// Switching to View state after the reload means a repeat call to SaveRecord falls
				// through to return -1.
				this.currentState = ValueConverter.EditMode.View;
				this.UpdateControlState();
				this.RefreshMatchingForm();
				ValueConverter.ApplySaveMode(ValueConverter.DefaultSaveMode);
				return 0;
			}
			// On a result of -2 the state becomes Edit, so the next save takes the update path. A
			// failure message is still shown and 1 is returned.
			if (result == -2)
			{
				this.currentState = ValueConverter.EditMode.Edit;
			}
			message = string.Format(StringLookup.Get(-374536529), code);
			ErrorReporter.Show(message, errorDetail);
			return 1;
		}
		else if (this.currentState == ValueConverter.EditMode.Edit)
		{
			// Edit path: the header date takes its date and time of day entirely from the editor.
			// It uses neither the local clock nor the server date as the Add path does.
			now = this.dateEdit.DateTime;
			int year2 = now.Year;
			now = this.dateEdit.DateTime;
			int month2 = now.Month;
			now = this.dateEdit.DateTime;
			int day = now.Day;
			now = this.dateEdit.DateTime;
			int hour = now.Hour;
			now = this.dateEdit.DateTime;
			int minute = now.Minute;
			now = this.dateEdit.DateTime;
			DateTime value = new DateTime(year2, month2, day, hour, minute, now.Second);
			RecordWriter updateWriter = new RecordWriter();
			// The header update is keyed on this.currencyCode, the code from the last load or
			// save, so a changed code rewrites the key of the same header row.
			updateWriter.BeginCommand(RecordWriter.BatchKind.Update, this.headerTable);
			updateWriter.AddValue(StringLookup.Get(-374597610), code);
			updateWriter.AddValue(StringLookup.Get(-374601691), this.descriptionEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374600762), value);
			updateWriter.AddValue(StringLookup.Get(-374572288), this.unitCode);
			updateWriter.AddValue(StringLookup.Get(-374470548), this.categoryLookUp.EditValue);
			// Each empty optional value is written as null, so clearing a field in the form clears
			// the stored column.
			if (!this.referenceLookUp.Text.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782681), this.referenceLookUp.EditValue);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782681), null);
			}
			if (!this.dateText.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782665), this.dateText);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782665), null);
			}
			if (!this.currencyCode2.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782714), this.currencyCode2);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782714), null);
			}
			if (!this.branchCode.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782699), this.branchCode);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782699), null);
			}
			updateWriter.AddValue(StringLookup.Get(-374802898), this.sourceLookUp.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374586843), this.typeComboBox.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374599582), this.quantityEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374817197), this.detailComboBox.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374600856), this.statusComboBox.EditValue.ToString());
			updateWriter.AddValue(StringLookup.Get(-374802883), this.totalQuantity);
			updateWriter.AddValue(StringLookup.Get(-374802931), this.totalNet);
			updateWriter.AddValue(StringLookup.Get(-374601676), this.subtotalEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374802920), this.amountEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374436549), this.deductionEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374436580), this.taxEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374802840), this.additionalEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374802824), this.totalEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374601624), this.remarksEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374572788), DateTime.Now);
			updateWriter.AddValue(StringLookup.Get(-374802873), this.headerValue1);
			updateWriter.AddValue(StringLookup.Get(-374802860), this.headerValue2);
			updateWriter.AddValue(StringLookup.Get(-374803036), this.headerValue3);
			updateWriter.AddValue(StringLookup.Get(-374803024), this.headerValue4);
			updateWriter.AddValue(StringLookup.Get(-374803072), this.headerValue5);
			updateWriter.AddValue(StringLookup.Get(-374782620), this.headerValue6);
			updateWriter.AddValue(StringLookup.Get(-374802961), this.headerValue7);
			updateWriter.AddValue(StringLookup.Get(-374782604), this.headerValue8);
			updateWriter.AddValue(StringLookup.Get(-374782652), this.headerValue9);
			updateWriter.AddValue(StringLookup.Get(-374802949), this.paidEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374802996), this.changeEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374802980), this.balanceEdit.EditValue);
			if (this.dueDateEdit.EditValue == null)
			{
				updateWriter.AddValue(StringLookup.Get(-374803193), DateTime.Today);
			}
			else
			{
				now = this.dueDateEdit.DateTime;
				updateWriter.AddValue(StringLookup.Get(-374803193), now.Date);
			}
			updateWriter.AddValue(StringLookup.Get(-374782633), this.previousBalance);
			updateWriter.AddValue(StringLookup.Get(-374782808), this.pendingAdjustment);
			if (!this.linkedCode1.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782788), this.linkedCode1);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782788), null);
			}
			if (!this.linkedCode2.Trim().Equals(string.Empty))
			{
				updateWriter.AddValue(StringLookup.Get(-374782841), this.linkedCode2);
			}
			else
			{
				updateWriter.AddValue(StringLookup.Get(-374782841), null);
			}
			updateWriter.AddValue(StringLookup.Get(-374782827), this.linkedValue1);
			updateWriter.AddValue(StringLookup.Get(-374782750), this.linkedValue2);
			updateWriter.AddValue(StringLookup.Get(-374782734), this.firstAmount);
			updateWriter.AddValue(StringLookup.Get(-374782780), this.secondAmount);
			updateWriter.AddValue(StringLookup.Get(-374782762), this.thirdAmount);
			updateWriter.AddValue(StringLookup.Get(-374782936), this.fourthAmount);
			updateWriter.AddValue(StringLookup.Get(-374803178), this.includeSurcharge);
			updateWriter.AddValue(StringLookup.Get(-374432848), ValueCalculator.Compute(this.dateEdit.DateTime, Convert.ToDouble(this.totalEdit.EditValue), Convert.ToString(this.categoryLookUp.EditValue)));
			updateWriter.AddValue(StringLookup.Get(-374429475), this.taxRateEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374429464), this.taxModeEdit.EditValue);
			updateWriter.AddValue(StringLookup.Get(-374803157), this.paymentReference);
			updateWriter.AddValue(StringLookup.Get(-374803145), this.paidAmountEdit.EditValue);
			// Limits the header update to the row whose code equals the previously held code.
			updateWriter.AddCondition(StringLookup.Get(-374597610), StringLookup.Get(-374582135), this.currencyCode, string.Empty);
			updateWriter.EndCommand();
			// Progress moves to 20 once the header update is queued.
			ValueConverter.SetProgress(20);
			int found = -1;
			// These reads are called directly on DataAccess2, not queued on updateWriter. The
			// second call receives the previously held code as its parameter.
			DataAccess2.Execute(StringLookup.Get(-374780325), new object[0]);
			DataAccess2.Execute(StringLookup.Get(-374598005), new object[]
			{
				this.currencyCode
			});
			DataTable savedItems = null;
			// savedItems receives the stored lines by ref. The lines are compared against the grid
			// to find deleted, changed and added rows.
			found = DataAccess2.Fill(StringLookup.Get(-374597992), ref savedItems);
			// Fill returning a positive value is treated as a failure here, and the save stops
			// with a message before anything queued runs.
			if (found > 0)
			{
				message = string.Format(StringLookup.Get(-374536529), code);
				MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}
			// From here, result counts deleted lines for progress.
			result = 0;
			// If no saved lines were read, the deletion pass is skipped.
			if (savedItems != null)
			{
				// A saved line whose line id is not found in the grid (index -1) has been removed
				// from the form, and its effects are reversed before its row is deleted.
				foreach (DataRow savedRow in savedItems.Rows)
				{
					string lineId = ValueConverter.ToText(savedRow[StringLookup.Get(-374597164)]);
					string kind = ValueConverter.ToText(savedRow[StringLookup.Get(-374572288)]);
					found = ValueConverter.FindRowIndex(items, StringLookup.Get(-374597164), lineId);
					if (found == -1)
					{
						// Saved lines of the kind matched here also get an extra entry cancel and
						// have their detail journal removed.
						if (kind.Equals(StringLookup.Get(-374582383)))
						{
							LedgerPosting.CancelEntry(ValueConverter.ToText(savedRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(savedRow[StringLookup.Get(-374597164)]), this.unitCode, StringLookup.Get(-374582255), ref updateWriter);
							this.RemoveDetailJournal(ValueConverter.ToText(savedRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(savedRow[StringLookup.Get(-374597164)]), ref updateWriter);
						}
						// oldRow is looked up again by line id in savedItems, so for unique ids it
						// is the same row as savedRow.
						DataRow oldRow = ValueConverter.FindRow(savedItems, StringLookup.Get(-374597164), lineId);
						double oldQuantity = ValueConverter.ToDouble(oldRow[StringLookup.Get(-374601142)]);
						LedgerPosting.CancelEntry(ValueConverter.ToText(savedRow[StringLookup.Get(-374597610)]), ValueConverter.ToText(savedRow[StringLookup.Get(-374597164)]), this.unitCode, StringLookup.Get(-374582255), ref updateWriter);
						// Cost is reversed with the old quantity as previous and 0 as new, the
						// reverse of the Add path's 0 to quantity.
						LedgerPosting.PostCost(ValueConverter.ToText(oldRow[StringLookup.Get(-374802553)]), this.sourceLookUp.Text, ValueConverter.ToText(savedRow[StringLookup.Get(-374550112)]), ValueConverter.ToDouble(oldRow[StringLookup.Get(-374446797)]), oldQuantity, 0.0, ref updateWriter);
						// Stock is posted with the positive saved quantity against
						// this.previousDetail, the detail selection at the last save. This undoes
						// the negative posting made when the line was inserted.
						LedgerPosting.PostStock(ValueConverter.ToText(savedRow[StringLookup.Get(-374550112)]), this.previousDetail, ValueConverter.ToText(savedRow[StringLookup.Get(-374550140)]), ValueConverter.ToDouble(savedRow[StringLookup.Get(-374601142)]), kind, ref updateWriter);
						// The detail row is deleted by line id alone; the header code is not part
						// of the condition.
						updateWriter.BeginCommand(RecordWriter.BatchKind.Delete, this.detailTableName);
						updateWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineId, string.Empty);
						updateWriter.EndCommand();
						result++;
						ValueConverter.UpdateProgress((double)items.Rows.Count, (double)result, 20, 20);
					}
				}
			}
			// result restarts at 0 to count grid rows for progress.
			result = 0;
			// Each grid row is handled by the value of its state column. The first match gets a
			// full update with a stock transfer and cost posting, the second match gets an insert,
			// and any other value gets an update of two columns.
			foreach (DataRow itemRow in items.Rows)
			{
				string lineId = ValueConverter.ToText(itemRow[StringLookup.Get(-374597164)]);
				if (ValueConverter.ToText(itemRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597910)))
				{
					// The previous version of the row is looked up by line id in savedItems, so
					// its old item, unit and quantity can be moved.
					DataRow oldRow = ValueConverter.FindRow(savedItems, StringLookup.Get(-374597164), lineId);
					string oldItem = ValueConverter.ToText(oldRow[StringLookup.Get(-374550112)]);
					string oldUnit = ValueConverter.ToText(oldRow[StringLookup.Get(-374550140)]);
					string newUnit = ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]);
					double oldQuantity = ValueConverter.ToDouble(oldRow[StringLookup.Get(-374601142)]);
					double newQuantity = ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
					string kind = ValueConverter.ToText(itemRow[StringLookup.Get(-374572288)]);
					updateWriter.BeginCommand(RecordWriter.BatchKind.Update, this.detailTableName);
					updateWriter.AddValue(StringLookup.Get(-374597164), lineId);
					updateWriter.AddValue(StringLookup.Get(-374597610), code);
					updateWriter.AddValue(StringLookup.Get(-374597320), ValueConverter.ToInteger(itemRow[StringLookup.Get(-374597320)]));
					updateWriter.AddValue(StringLookup.Get(-374550112), ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]));
					updateWriter.AddValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]));
					updateWriter.AddValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374446797)]));
					updateWriter.AddValue(StringLookup.Get(-374550140), ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]));
					updateWriter.AddValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374550213)]));
					updateWriter.AddValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374521268)]));
					updateWriter.AddValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782358)]));
					updateWriter.AddValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782342)]));
					updateWriter.AddValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782390)]));
					updateWriter.AddValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374600381)]));
					updateWriter.AddValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374436580)]));
					updateWriter.AddValue(StringLookup.Get(-374572788), DateTime.Now);
					updateWriter.AddValue(StringLookup.Get(-374802553), ValueConverter.ToText(itemRow[StringLookup.Get(-374802553)]));
					updateWriter.AddValue(StringLookup.Get(-374802452), ValueConverter.ToText(itemRow[StringLookup.Get(-374802452)]));
					updateWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineId, string.Empty);
					updateWriter.EndCommand();
					// Moves the old quantity out of the previous detail selection and posts the
					// negated new quantity to the current one. For example, an old 3 and a new 5
					// pass 3 and -5.
					LedgerPosting.TransferStock(oldItem, this.previousDetail, oldUnit, oldQuantity, this.detailComboBox.Text, newUnit, -1.0 * newQuantity, kind, ref updateWriter);
					// For a changed line, cost posting takes the old line's first value with the
					// line's price passed as the price argument, and old and new quantities as the
					// previous and new quantities.
					LedgerPosting.PostCost(ValueConverter.ToText(oldRow[StringLookup.Get(-374802553)]), this.sourceLookUp.Text, oldItem, ValueConverter.ToDouble(itemRow[StringLookup.Get(-374446797)]), oldQuantity, newQuantity, ref updateWriter);
				}
				else if (ValueConverter.ToText(itemRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
				{
					// A line added during editing is inserted with the header code, just like an
					// Add-path detail row.
					string itemCode = ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]);
					string unitName = ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]);
					double quantity = ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
					string kind = ValueConverter.ToText(itemRow[StringLookup.Get(-374572288)]);
					updateWriter.BeginCommand(RecordWriter.BatchKind.Insert, this.detailTableName);
					updateWriter.AddValue(StringLookup.Get(-374597164), lineId);
					updateWriter.AddValue(StringLookup.Get(-374597320), ValueConverter.ToInteger(itemRow[StringLookup.Get(-374597320)]));
					updateWriter.AddValue(StringLookup.Get(-374597610), code);
					updateWriter.AddValue(StringLookup.Get(-374550112), ValueConverter.ToText(itemRow[StringLookup.Get(-374550112)]));
					updateWriter.AddValue(StringLookup.Get(-374601142), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]));
					updateWriter.AddValue(StringLookup.Get(-374446797), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374446797)]));
					updateWriter.AddValue(StringLookup.Get(-374550140), ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]));
					updateWriter.AddValue(StringLookup.Get(-374550213), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374550213)]));
					updateWriter.AddValue(StringLookup.Get(-374521268), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374521268)]));
					updateWriter.AddValue(StringLookup.Get(-374782358), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782358)]));
					updateWriter.AddValue(StringLookup.Get(-374782342), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782342)]));
					updateWriter.AddValue(StringLookup.Get(-374782390), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374782390)]));
					updateWriter.AddValue(StringLookup.Get(-374600381), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374600381)]));
					updateWriter.AddValue(StringLookup.Get(-374436580), ValueConverter.ToDouble(itemRow[StringLookup.Get(-374436580)]));
					updateWriter.AddValue(StringLookup.Get(-374572788), DateTime.Now);
					updateWriter.AddValue(StringLookup.Get(-374802452), ValueConverter.ToText(itemRow[StringLookup.Get(-374802452)]));
					updateWriter.AddValue(StringLookup.Get(-374802553), ValueConverter.ToText(itemRow[StringLookup.Get(-374802553)]));
					updateWriter.EndCommand();
					// Stock for the added line is posted with its quantity negated against the
					// current detail selection.
					LedgerPosting.PostStock(itemCode, this.detailComboBox.Text, unitName, -1.0 * quantity, kind, ref updateWriter);
				}
				else
				{
					// Any other row only has its line id and its integer column rewritten. No
					// item, quantity or price values are updated.
					DataRow oldRow = ValueConverter.FindRow(savedItems, StringLookup.Get(-374597164), lineId);
					string oldItem = ValueConverter.ToText(oldRow[StringLookup.Get(-374550112)]);
					string oldUnit = ValueConverter.ToText(oldRow[StringLookup.Get(-374550140)]);
					string newUnit = ValueConverter.ToText(itemRow[StringLookup.Get(-374550140)]);
					double oldQuantity = ValueConverter.ToDouble(oldRow[StringLookup.Get(-374601142)]);
					double newQuantity = ValueConverter.ToDouble(itemRow[StringLookup.Get(-374601142)]);
					string kind = ValueConverter.ToText(itemRow[StringLookup.Get(-374572288)]);
					updateWriter.BeginCommand(RecordWriter.BatchKind.Update, this.detailTableName);
					updateWriter.AddValue(StringLookup.Get(-374597164), lineId);
					updateWriter.AddValue(StringLookup.Get(-374597320), ValueConverter.ToInteger(itemRow[StringLookup.Get(-374597320)]));
					updateWriter.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), lineId, string.Empty);
					updateWriter.EndCommand();
					// Stock is moved only when the detail selection has changed since the last
					// save. For example, a change from A to B moves the old quantity out of A and
					// posts the negated new quantity to B.
					if (!this.previousDetail.Equals(this.detailComboBox.Text))
					{
						LedgerPosting.TransferStock(oldItem, this.previousDetail, oldUnit, oldQuantity, this.detailComboBox.Text, newUnit, -1.0 * newQuantity, kind, ref updateWriter);
					}
				}
				result++;
				ValueConverter.UpdateProgress((double)items.Rows.Count, (double)result, 20, 80);
			}
			// The saved lines are no longer needed once every grid row has been queued.
			savedItems = null;
			ValueConverter.SetProgress(100);
			// As in the Add path, a changed code queues a rewrite of references from the held code
			// to the new one.
			if (!this.currencyCode.Equals(code))
			{
				ReferenceUpdater.ReplaceCode(this.currencyCode, code, ref updateWriter);
			}
			this.WriteLinkedRecords(ref updateWriter);
			this.WriteJournal(ref updateWriter);
			// When the old or new paid amount is non-zero, the old deposit is reversed first and then
			// a non-zero new one is posted. For example, a change from 40 to 60 posts -40 and then +60.
			if (Convert.ToDouble(this.paidAmountEdit.EditValue) != 0.0 || this.previousPaidAmount != 0.0)
			{
				LedgerPosting.PostDeposit(this.sourceLookUp.Text, this.previousPaidAmount * -1.0, ref updateWriter);
				if (Convert.ToDouble(this.paidAmountEdit.EditValue) != 0.0)
				{
					LedgerPosting.PostDeposit(this.sourceLookUp.Text, Convert.ToDouble(this.paidAmountEdit.EditValue), ref updateWriter);
				}
			}
			// Entries for the previously held code are reversed last, after the deposits and
			// before the batch executes.
			AmountCalculator.ReverseEntries(this.currencyCode, ref updateWriter);
			// Unlike the Add path, a failed Execute does not change the state here, so the form
			// stays in Edit state.
			result = updateWriter.Execute(out errorDetail);
			updateWriter = null;
			if (result == 0)
			{
				// The same baseline fields as in the Add path are refreshed, so that the next edit
				// reverses exactly what this save posted.
				this.previousPaidAmount = Convert.ToDouble(this.paidAmountEdit.EditValue);
				this.currencyCode = code;
				this.previousDetail = this.detailComboBox.Text;
				this.ShowRecord(code);
				message = string.Format(StringLookup.Get(-374597671), code);
				if (showMessage)
				{
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				this.currentState = ValueConverter.EditMode.View;
				this.UpdateControlState();
				this.RefreshMatchingForm();
				ValueConverter.ApplySaveMode(ValueConverter.DefaultSaveMode);
				// Progress is set to 100 again after the reload and the state change.
				ValueConverter.SetProgress(100);
				return 0;
			}
			message = string.Format(StringLookup.Get(-374536529), code);
			ErrorReporter.Show(message, errorDetail);
			return 1;
		}
		// Reached when the state is neither Add nor Edit; nothing is queued or written.
		return -1;
	}
}

/*
 * Saves the document shown in this form as one batch of statements built in a RecordWriter, taking
 * an insert path or a modify path depending on currentState. SaveDocument first checks the
 * permission (modify only), the required header fields, the detail grid and ValidateRowConflicts,
 * which counts rows of existingRows through CountRowsWithKey; any failure returns before a writer
 * exists. Both paths queue header and detail statements plus ledgerWriter commands into the same
 * writer. QueueDetailChanges then adds entries for existingRows, and only after that is the batch
 * handed to the writer's dly(out errorText). previousTitle and previousSource hold the number and
 * source of the last stored version; the modify path and QueueDetailChanges use them to find the
 * stored rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentForm : DevExpress.XtraEditors.XtraForm
{
	#region Methods
	/// <summary>
	/// Returns no value; the user learns the outcome through message boxes or ErrorReporter.ubu. On
	/// success the form moves to View mode; a validation failure leaves currentState, previousTitle
	/// and previousSource as they were.
	/// </summary>
	private void SaveDocument()
	{
		#region Variables
		// writer is created only after validation and collects every statement of one save. It is
		// passed by ref to ledgerWriter, changeLogger and QueueDetailChanges so their commands
		// join the same batch.
		RecordWriter writer = null;
		string message = string.Empty;
		string errorText = string.Empty;
		string documentNo = string.Empty;
		// result is reused: first for ValidateRowConflicts, then for lookup results, and finally
		// for the writer's return code, where 0 means success and -2 gets its own handling in the
		// insert path.
		int result = -1;
		int rowIndex = -1;
		int progress = 0;

		DataTable detailTable = null;
		DataTable savedTable = null;
		DateTime savedAt = new DateTime();

		DataRow oldRow = null;
		string lineKey = string.Empty;
		string itemCode = string.Empty;
		string oldItemCode = string.Empty;
		string accountCode = string.Empty;
		string oldAccountCode = string.Empty;
		string rowUser = string.Empty;
		string oldUser = string.Empty;
		string rowStatus = string.Empty;
		double quantity = 0d;
		double oldQuantity = 0d;
		double oldAmount = 0d;
		#endregion

		// Only an edit of an existing document is checked against accessGuard; a false result ends
		// the save silently, before any field is validated.
		if (currentState == ValueConverter.EditMode.Modify)
		{
			if (!accessGuard.jzt(StringLookup.alk(-374774196), PermissionChecker.AccessLevel.Tagihan, true)) return;
		}

		#region Validasi
		message = string.Empty;
		errorText = string.Empty;
		result = -1;
		// documentNo is the trimmed text of searchBox and becomes the number column of the header
		// and of every detail row. A value of only spaces counts as empty and is rejected just
		// below.
		documentNo = this.searchBox.Text.Trim();
		if (this.searchBox.Text.Trim().Equals(""))
		{
			message = StringLookup.alk(-374597448);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.searchBox.Focus(); return;
		}

		if (this.documentDate.EditValue == null)
		{
			message = StringLookup.alk(-374597485);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.documentDate.Focus(); return;
		}

		if (this.accountLookup.Text.Trim().Equals(""))
		{
			message = StringLookup.alk(-374802641);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.accountLookup.Focus();
			return;
		}

		if (this.categoryCombo.EditValue == null)
		{
			message = StringLookup.alk(-374601348);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.categoryCombo.Focus(); return;
		}

		// The assignment inside the condition keeps the grid's table in detailTable for both
		// paths. The grid's DataSource must be a DataTable or null; any other object makes the
		// cast throw before the null check runs.
		if ((detailTable = (DataTable)this.detailGrid.DataSource) == null)
		{
			message = StringLookup.alk(-374601382);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.detailGrid.Focus();
			return;
		}

		// An empty table and a missing one show the same message, so a document is never saved
		// without detail rows.
		if (detailTable.Rows.Count == 0)
		{
			message = StringLookup.alk(-374601382);
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			this.detailGrid.Focus(); return;
		}

		// ValidateRowConflicts shows its own message, so a result of 1 only needs to stop the save
		// here.
		result = ValidateRowConflicts();
		if (result == 1) return;
		#endregion

		savedAt = System.DateTime.Now;
		progress = 0;
		ValueConverter.wlt(10);

		// Insert path. Every statement goes into one writer, so the header, all detail rows and
		// all ledger commands reach the single dly(out) call at the end together.
		if (currentState == ValueConverter.EditMode.Insert)
		{
			#region Cek Duplicate Nomor Kwitansi
			// A result of 1 from this lookup on the new number shows a message with documentNo and
			// stops the save before any writer is created.
			result = this.procedureRunner.uf(pageKey, StringLookup.alk(-374597610), documentNo);
			if (result == 1)
			{
				message = string.Format(StringLookup.alk(-374597532), documentNo);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				this.searchBox.Focus();
				return;
			}
			#endregion

			#region Query

			// When the date editor is editable, the stored time is the picked day combined with
			// the current clock time: a day picked at 14:07:33 is stored as that day at 14:07:33.
			// When it is read-only, the time comes from ledgerWriter.FetchLastUpdateTime instead.
			if (this.documentDate.Properties.ReadOnly == false)
			{
				savedAt = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				savedAt = ledgerWriter.FetchLastUpdateTime();
			}

			// Statements follow one pattern throughout. dly with a BatchKind and a table key
			// starts one, each dlz(key, value) adds a column, and the argument-less dlz() ends it.
			// The header uses pageKey; detail rows use lineKeyPrefix.
			writer = new RecordWriter();
			writer.dly(RecordWriter.BatchKind.INSERT, pageKey);
			writer.dlz(StringLookup.alk(-374597610), documentNo);
			writer.dlz(StringLookup.alk(-374601691), this.stageEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802751), this.sourceCombo.EditValue);
			writer.dlz(StringLookup.alk(-374600762), savedAt);
			writer.dlz(StringLookup.alk(-374572288), currentUser);
			writer.dlz(StringLookup.alk(-374470548), this.accountLookup.EditValue);
			writer.dlz(StringLookup.alk(-374802898), this.ownerEdit.EditValue);
			writer.dlz(StringLookup.alk(-374586843), this.categoryCombo.EditValue);
			writer.dlz(StringLookup.alk(-374599582), this.unitPriceEdit.EditValue);
			// remarksEdit must hold a value here, because a null EditValue makes ToString throw.
			// The save then ends in an exception rather than a message; the modify path has the
			// same requirement.
			writer.dlz(StringLookup.alk(-374600856), this.remarksEdit.EditValue.ToString());
			writer.dlz(StringLookup.alk(-374802883), surchargeAmount);
			writer.dlz(StringLookup.alk(-374802931), adjustmentAmount);
			writer.dlz(StringLookup.alk(-374601676), this.quantityEdit.EditValue);
			writer.dlz(StringLookup.alk(-374436580), this.taxEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802840), this.contactEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802824), this.codeEdit.EditValue);
			writer.dlz(StringLookup.alk(-374601723), this.noteEdit.EditValue);
			// This column takes the clock at this moment, independently of savedAt, which may
			// carry the editor's day instead.
			writer.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
			writer.dlz(StringLookup.alk(-374803178), isLocked);
			writer.dlz(StringLookup.alk(-374803036), userName);
			writer.dlz(StringLookup.alk(-374803072), machineName);
			writer.dlz(StringLookup.alk(-374802860), branchCode);
			writer.dlz(StringLookup.alk(-374802996), this.codeEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802980), this.batchEdit.EditValue);

			// A cleared effective date is stored as today; a set one is stored with its time of
			// day dropped.
			if (this.effectiveDateEdit.EditValue == null)
				writer.dlz(StringLookup.alk(-374803193), System.DateTime.Today);
			else
				writer.dlz(StringLookup.alk(-374803193), this.effectiveDateEdit.DateTime.Date);

			writer.dlz(StringLookup.alk(-374802961), versionTag);
			writer.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
			writer.dlz(StringLookup.alk(-374803104), ValueConverter.wlr());
			writer.dlz(StringLookup.alk(-374429475), this.absoluteEdit.EditValue);

			writer.dlz();
			ValueConverter.wlt(20);

			// Each grid row yields one INSERT followed at once by its ledger commands, so the
			// batch holds them in grid order.
			foreach (DataRow row in detailTable.Rows)
			{
				itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
				accountCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
				quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
				// These locals are read once per row and passed to the ledger calls below.
				rowUser = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
				rowStatus = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

				writer.dly(RecordWriter.BatchKind.INSERT, lineKeyPrefix);
				writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
				writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
				writer.dlz(StringLookup.alk(-374597610), documentNo);
				writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
				writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
				writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
				writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
				writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
				writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
				writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
				writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
				writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
				writer.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
				writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
				writer.dlz();

				// Queued with 0 as the fifth argument and the row quantity as the sixth. The
				// removal branch of the modify path passes the stored amount and 0 instead, so
				// adding a row and removing it mirror each other.
				ledgerWriter.QueueDifferenceCommand(ValueConverter.wmh(row[StringLookup.alk(-374802553)]), this.ownerEdit.Text, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmi(row[StringLookup.alk(-374446797)]), 0d, ValueConverter.wmi(row[StringLookup.alk(-374601142)]), ref writer);
				// The quantity goes in with a positive sign under the current source text; the
				// modify path passes stored quantities negated under previousSource.
				ledgerWriter.QueueStatusFlag(itemCode, this.sourceCombo.Text, accountCode, quantity, rowUser, ref writer);
				if (rowStatus.Equals(StringLookup.alk(-374582255)))
				{
					ledgerWriter.QueueTransactionCommand(itemCode, accountCode, ValueConverter.wmi(row[StringLookup.alk(-374550213)]), ValueConverter.wmi(row[StringLookup.alk(-374521268)]), System.Convert.ToString(this.categoryCombo.EditValue), System.Convert.ToDouble(this.unitPriceEdit.EditValue), ref writer);
				}

				progress++;
				ValueConverter.tca((double)detailTable.Rows.Count, progress, 20, 80);
			}

			// A changed number queues changeLogger.vmz with the old and the new number in the same
			// batch as the rows.
			if (!previousTitle.Equals(documentNo))
			{
				changeLogger.vmz(previousTitle, documentNo, ref writer);
			}

			// Must run before the batch is sent so that the detail changes commit or fail together
			// with the header. If its stored rows cannot be read, nothing is sent.
			if (QueueDetailChanges(ref writer) > 0)
				return;
			#endregion

			// The writer is dropped right after the call, whatever it returned, so a retry builds
			// a fresh batch from the form.
			result = writer.dly(out errorText);
			writer = null;
			if (result == 0)
			{
				// previousTitle and previousSource advance only after a successful send; on -2 below
				// previousTitle follows too. Any other failed save keeps the old values, so the next
				// attempt still finds the stored rows.
				previousTitle = documentNo;
				previousSource = this.sourceCombo.Text;

				wdb(documentNo);
				message = string.Format(StringLookup.alk(-374597671), documentNo);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

				// currentState changes only after the modal message box is closed; lln, llq and
				// wlx follow in this order.
				this.currentState = ValueConverter.EditMode.View;
				lln();
				llq();
				ValueConverter.wlx(ValueConverter.DefaultSaveMode);
				return;
			}

			// After -2 the form switches to Modify and takes documentNo as previousTitle. The next
			// save therefore follows the modify path, and its header UPDATE locates the row by
			// this number. The error is still reported below.
			if (result == -2)
			{
				this.currentState = ValueConverter.EditMode.Modify;
				previousTitle = documentNo;
			}

			// Every nonzero result, -2 included, reaches this report together with the writer's
			// error text.
			message = string.Format(StringLookup.alk(-374536529), documentNo);
			ErrorReporter.ubu(message, errorText);
			return;
		}
		else if (currentState == ValueConverter.EditMode.Modify)
		{
			// Unlike the insert path, the whole stored date and time come from documentDate, with
			// no part taken from the clock.
			savedAt = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, documentDate.DateTime.Hour, documentDate.DateTime.Minute, documentDate.DateTime.Second);

			#region Query
			// Columns set only at insert are not written in this UPDATE: the stageEdit value,
			// AppSettings.bvj and ValueConverter.wlr().
			writer = new RecordWriter();
			writer.dly(RecordWriter.BatchKind.UPDATE, pageKey);
			writer.dlz(StringLookup.alk(-374597610), documentNo);
			writer.dlz(StringLookup.alk(-374600762), savedAt);
			writer.dlz(StringLookup.alk(-374572288), currentUser);
			writer.dlz(StringLookup.alk(-374470548), this.accountLookup.EditValue);
			writer.dlz(StringLookup.alk(-374802898), this.ownerEdit.EditValue);
			writer.dlz(StringLookup.alk(-374586843), this.categoryCombo.EditValue);
			writer.dlz(StringLookup.alk(-374599582), this.unitPriceEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802751), this.sourceCombo.EditValue);
			writer.dlz(StringLookup.alk(-374600856), this.remarksEdit.EditValue.ToString());
			writer.dlz(StringLookup.alk(-374802883), surchargeAmount);
			writer.dlz(StringLookup.alk(-374802931), adjustmentAmount);
			writer.dlz(StringLookup.alk(-374601676), this.quantityEdit.EditValue);
			writer.dlz(StringLookup.alk(-374436580), this.taxEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802840), this.contactEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802824), this.codeEdit.EditValue);
			writer.dlz(StringLookup.alk(-374601624), this.noteEdit.EditValue);
			writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
			writer.dlz(StringLookup.alk(-374803178), isLocked);
			writer.dlz(StringLookup.alk(-374802860), branchCode);
			writer.dlz(StringLookup.alk(-374803036), userName);
			writer.dlz(StringLookup.alk(-374803072), machineName);
			writer.dlz(StringLookup.alk(-374802961), versionTag);
			writer.dlz(StringLookup.alk(-374802996), this.codeEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802980), this.batchEdit.EditValue);

			if (this.effectiveDateEdit.EditValue == null)
				writer.dlz(StringLookup.alk(-374803193), System.DateTime.Today);
			else
				writer.dlz(StringLookup.alk(-374803193), effectiveDateEdit.DateTime.Date);

			writer.dlz(StringLookup.alk(-374429475), this.absoluteEdit.EditValue);

			// The four-argument dly pairs the number column with previousTitle. The statement thus
			// refers to the row stored under the last saved number, even when searchBox now holds
			// a new one.
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), previousTitle, string.Empty);
			writer.dlz();

			ValueConverter.wlt(20);

			rowIndex = -1;
			// The three calls run in this order. A positive result from the third ends the save
			// with no message, and the queued header UPDATE never reaches the send.
			this.procedureRunner.uf(StringLookup.alk(-374803087));
			this.procedureRunner.uf(StringLookup.alk(-374598005), previousTitle);
			savedTable = null;
			result = this.procedureRunner.uf(StringLookup.alk(-374597992), ref savedTable);
			if (result > 0)
				return;

			progress = 0;
			if (savedTable != null)
			{
				// Stored rows whose line key tca no longer finds in the grid (index -1) are
				// removed: their ledger effect is queued in reverse, followed by a DELETE for the
				// key. Rows still in the grid are left to the next loop.
				foreach (DataRow savedRow in savedTable.Rows)
				{
					lineKey = ValueConverter.wmh(savedRow[StringLookup.alk(-374597164)]);
					rowIndex = ValueConverter.tca(detailTable, StringLookup.alk(-374597164), lineKey);
					if (rowIndex == -1)
					{
						// oldRow is the stored row with the same line key. It supplies the amount
						// and the first argument of QueueDifferenceCommand.
						oldRow = ValueConverter.wlz(savedTable, StringLookup.alk(-374597164), lineKey);
						oldAmount = ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]);
						oldUser = ValueConverter.wmh(savedRow[StringLookup.alk(-374572288)]);

						ledgerWriter.QueueDifferenceCommand(ValueConverter.wmh(oldRow[StringLookup.alk(-374802553)]), this.ownerEdit.Text, ValueConverter.wmh(savedRow[StringLookup.alk(-374550112)]), ValueConverter.wmi(oldRow[StringLookup.alk(-374446797)]), oldAmount, 0d, ref writer);
						ledgerWriter.QueueEntryCommand(ValueConverter.wmh(savedRow[StringLookup.alk(-374597610)]), ValueConverter.wmh(savedRow[StringLookup.alk(-374550112)]), ValueConverter.wmh(savedRow[StringLookup.alk(-374597164)]), currentUser, ref writer);
						ledgerWriter.QueueCriteriaCommand(ValueConverter.wmh(savedRow[StringLookup.alk(-374597610)]), ValueConverter.wmh(savedRow[StringLookup.alk(-374597164)]), currentUser, StringLookup.alk(-374582215), ref writer);

						// Stored quantities are negated under previousSource, the source of the
						// last save. A stored line of 5 is queued as -5, undoing what the insert
						// queued as +5.
						ledgerWriter.QueueStatusFlag(ValueConverter.wmh(savedRow[StringLookup.alk(-374550112)]), previousSource, ValueConverter.wmh(savedRow[StringLookup.alk(-374550140)]), -1d * ValueConverter.wmi(savedRow[StringLookup.alk(-374601142)]), oldUser, ref writer);

						// The DELETE matches on the line key alone, not on the document number.
						writer.dly(RecordWriter.BatchKind.DELETE, lineKeyPrefix);
						writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineKey, string.Empty);
						writer.dlz();

						progress++;
						ValueConverter.tca((double)detailTable.Rows.Count, progress, 20, 20);
					}
				}
			}

			progress = 0;
			// The marker column decides each grid row. One value queues a full UPDATE and a ledger
			// move. The new-row value, the same one QueueDetailChanges checks, queues an INSERT as
			// in the insert path. Any other value rewrites a single column.
			foreach (DataRow row in detailTable.Rows)
			{
				lineKey = ValueConverter.wmh(row[StringLookup.alk(-374597164)]);
				if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
				{
					// The row's stored version supplies the old item, account and quantity, which
					// are passed with the new ones to QueueValidateStatus.
					oldRow = ValueConverter.wlz(savedTable, StringLookup.alk(-374597164), lineKey);
					oldItemCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]);
					itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
					oldAccountCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550140)]);
					accountCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
					oldQuantity = ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]);
					quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
					rowUser = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
					rowStatus = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

					writer.dly(RecordWriter.BatchKind.UPDATE, lineKeyPrefix);
					writer.dlz(StringLookup.alk(-374597164), lineKey);
					writer.dlz(StringLookup.alk(-374597610), documentNo);
					writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
					writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
					writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
					writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
					writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
					writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
					writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
					writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
					writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
					writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
					writer.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
					writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
					writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineKey, string.Empty);
					writer.dlz();

					// Old values go in with the quantity negated, new ones as they are. A line
					// changed from 4 to 6 passes -4 under previousSource and 6 under the current
					// source text.
					ledgerWriter.QueueValidateStatus(oldItemCode, previousSource, oldAccountCode, -1d * oldQuantity, this.sourceCombo.Text, accountCode, quantity, rowUser, ref writer);
					if (rowStatus.Equals(StringLookup.alk(-374582255)))
					{
						ledgerWriter.QueueTransactionCommand(itemCode, accountCode, ValueConverter.wmi(row[StringLookup.alk(-374550213)]), ValueConverter.wmi(row[StringLookup.alk(-374521268)]), System.Convert.ToString(this.categoryCombo.EditValue), System.Convert.ToDouble(this.unitPriceEdit.EditValue), ref writer);
					}
				}
				else if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					// Same statements and ledger calls as a row in the insert path, keyed by the
					// row's own line key.
					itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
					accountCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
					quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
					rowUser = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
					rowStatus = ValueConverter.wmh(row[StringLookup.alk(-374802535)]);

					writer.dly(RecordWriter.BatchKind.INSERT, lineKeyPrefix);
					writer.dlz(StringLookup.alk(-374597164), lineKey);
					writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
					writer.dlz(StringLookup.alk(-374597610), documentNo);
					writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
					writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
					writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
					writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
					writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
					writer.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(row[StringLookup.alk(-374521268)]));
					writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
					writer.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(row[StringLookup.alk(-374436580)]));
					writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
					writer.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(row[StringLookup.alk(-374802553)]));
					writer.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(row[StringLookup.alk(-374802452)]));
					writer.dlz();

					ledgerWriter.QueueDifferenceCommand(ValueConverter.wmh(row[StringLookup.alk(-374802553)]), this.ownerEdit.Text, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmi(row[StringLookup.alk(-374446797)]), 0d, ValueConverter.wmi(row[StringLookup.alk(-374601142)]), ref writer);
					ledgerWriter.QueueStatusFlag(itemCode, this.sourceCombo.Text, accountCode, quantity, rowUser, ref writer);
					if (rowStatus.Equals(StringLookup.alk(-374582255)))
					{
						ledgerWriter.QueueTransactionCommand(itemCode, accountCode, ValueConverter.wmi(row[StringLookup.alk(-374550213)]), ValueConverter.wmi(row[StringLookup.alk(-374521268)]), System.Convert.ToString(this.categoryCombo.EditValue), System.Convert.ToDouble(this.unitPriceEdit.EditValue), ref writer);
					}
				}
				else
				{
					// Rows with any other marker keep their item, account and quantity in the
					// batch; only the column read with wmj is rewritten.
					oldRow = ValueConverter.wlz(savedTable, StringLookup.alk(-374597164), lineKey);
					oldItemCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550112)]);
					oldAccountCode = ValueConverter.wmh(oldRow[StringLookup.alk(-374550140)]);
					accountCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
					oldQuantity = ValueConverter.wmi(oldRow[StringLookup.alk(-374601142)]);
					quantity = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
					rowUser = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);

					// ValidateStatusFlag runs only when the source text differs from
					// previousSource. Unlike the queued calls around it, it receives no writer.
					if (!previousSource.Equals(this.sourceCombo.Text))
					{
						ledgerWriter.ValidateStatusFlag(oldItemCode, previousSource, oldAccountCode, -1d * oldQuantity, this.sourceCombo.Text, accountCode, quantity, rowUser);
					}

					writer.dly(RecordWriter.BatchKind.UPDATE, lineKeyPrefix);
					writer.dlz(StringLookup.alk(-374597164), lineKey);
					writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
					writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), lineKey, string.Empty);
					writer.dlz();
				}

				progress++;
				ValueConverter.tca((double)detailTable.Rows.Count, progress, 20, 80);
			}

			savedTable = null;

			if (!previousTitle.Equals(documentNo))
			{
				changeLogger.vmz(previousTitle, documentNo, ref writer);
			}

			// In this path QueueDetailChanges looks up stored rows by previousTitle, which is why
			// previousTitle must not advance before this call.
			if (QueueDetailChanges(ref writer) > 0)
				return;
			#endregion

			// Success is handled as in the insert path, with wlt(100) added. A failure here only
			// reports the error and keeps Modify mode and the old previousTitle; this path has no
			// separate -2 case.
			result = writer.dly(out errorText);
			writer = null;
			if (result == 0)
			{
				previousTitle = documentNo;
				previousSource = this.sourceCombo.Text;

				wdb(documentNo);
				message = string.Format(StringLookup.alk(-374597671), documentNo);
				System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

				this.currentState = ValueConverter.EditMode.View;
				lln();
				llq();
				ValueConverter.wlx(ValueConverter.DefaultSaveMode);
				ValueConverter.wlt(100);
				return;
			}

			message = string.Format(StringLookup.alk(-374536529), documentNo);
			ErrorReporter.ubu(message, errorText);
		}
	}
	#endregion

	/// <summary>
	/// Returns 1 after showing one message that lists every conflicting row, or 0 when there is
	/// none or draftRows is null. For each draft row with the matching status, the expected count
	/// is its quantity, as an integer through wmj, times the scale from
	/// ledgerWriter.FetchScaledValue. That count must equal the number of existingRows rows sharing
	/// the row's line key.
	/// </summary>
	private int ValidateRowConflicts()
	{
		#region Variables
		int result = 0;
		string message = string.Empty;
		string itemCode = string.Empty;
		string accountCode = string.Empty;
		int expectedCount = 0;
		int actualCount = 0;
		int conflictCount = 0;
		double scale = 0.0d;
		#endregion

		// Without draft rows there is nothing to compare, so the save goes on.
		if (this.draftRows == null) return 0;

		// The message is built even when nothing conflicts, but it is shown only when
		// conflictCount is above 0.
		message = StringLookup.alk(-374803429);
		foreach (DataRow row in draftRows.Rows)
		{
			expectedCount = 0;
			// Rows with any other status are skipped and never count as conflicts.
			if (ValueConverter.wmh(row[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
			{
				expectedCount = ValueConverter.wmj(row[StringLookup.alk(-374601142)]);
				itemCode = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
				accountCode = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
				actualCount = CountRowsWithKey(ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
				scale = ledgerWriter.FetchScaledValue(itemCode, accountCode, 1.0d);
				// Convert.ToInt32 rounds the scale to the nearest integer, sending halves to the
				// even one. A quantity of 3 with scale 2 expects 6 matching rows, and a scale of
				// 2.5 becomes 2, so it also expects 6.
				expectedCount = expectedCount * System.Convert.ToInt32(scale);
				// Too many rows and too few are treated alike; each mismatching draft row adds one
				// entry naming its item code.
				if (expectedCount != actualCount)
				{
					message += StringLookup.alk(-374855912) + itemCode + StringLookup.alk(-374584579) + ValueConverter.wmh(row[StringLookup.alk(-374602098)]) + StringLookup.alk(-374803366);
					conflictCount++;
				}
			}
		}

		message += StringLookup.alk(-374803375);
		if (conflictCount > 0)
		{
			System.Windows.Forms.MessageBox.Show(message, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			result = 1;
		}

		return result;
	}


	/// <summary>
	/// Counts existingRows rows whose line key equals key exactly, using an ordinal, case-sensitive
	/// comparison; existingRows must not be null. Each call scans the whole table, so
	/// ValidateRowConflicts costs draft rows times existing rows.
	/// </summary>
	private int CountRowsWithKey(string key)
	{
		int count = 0;
		foreach (DataRow row in existingRows.Rows)
		{
			if (ValueConverter.wmh(row[StringLookup.alk(-374597164)]).Equals(key))
			{
				count++;
			}
		}

		return count;
	}


	/// <summary>
	/// Queues ledger commands into the caller's batch for stored entries no longer in existingRows
	/// and for rows in existingRows that carry the new-row marker. Returns the result of a failed
	/// lookup (above 0), so that the caller sends nothing, and 0 otherwise.
	/// </summary>
	private int QueueDetailChanges(ref RecordWriter writer)
	{
		string lineKey = string.Empty;
		int rowIndex = -1;
		string documentNo = string.Empty;

		documentNo = this.searchBox.Text.Trim();
		// Stored rows sit under the number of the last save. An edit therefore looks them up by
		// previousTitle, while a new document uses the number just entered.
		string storedNo = currentState == ValueConverter.EditMode.Modify ? previousTitle : documentNo;

		string procedureName = StringLookup.alk(-374803457);

		this.procedureRunner.uf(procedureName);
		this.procedureRunner.uf(StringLookup.alk(-374850725), storedNo);
		DataTable savedRows = null;
		int queryResult = this.procedureRunner.uf(StringLookup.alk(-374597992), ref savedRows);
		// A positive result ends the method before the second lookup and is passed back, so the
		// caller does not send the batch.
		if (queryResult > 0) return queryResult;
		// First pass: each stored row whose key is missing from existingRows gets
		// QueueAuditedEntryCommand with the current user.
		foreach (DataRow savedRow in savedRows.Rows)
		{
			lineKey = ValueConverter.wmh(savedRow[StringLookup.alk(-374851023)]);
			rowIndex = ValueConverter.tca(this.existingRows, StringLookup.alk(-374851023), lineKey);
			if (rowIndex == -1)
			{
				this.ledgerWriter.QueueAuditedEntryCommand(lineKey, ValueConverter.wmh(savedRow[StringLookup.alk(-374550112)]), ValueConverter.wmh(savedRow[StringLookup.alk(-374850337)]), currentUser, ref writer);
			}
		}

		// The second lookup follows the same pattern with another looked-up name and parameter.
		// Missing keys queue QueueFilterCommand with a fixed looked-up value.
		procedureName = StringLookup.alk(-374803675);

		this.procedureRunner.uf(procedureName);
		this.procedureRunner.uf(StringLookup.alk(-374803826), storedNo);
		savedRows = null;
		queryResult = this.procedureRunner.uf(StringLookup.alk(-374597992), ref savedRows);
		if (queryResult > 0) return queryResult;

		string prefix, suffix;
		foreach (DataRow savedRow in savedRows.Rows)
		{
			lineKey = ValueConverter.wmh(savedRow[StringLookup.alk(-374851023)]);
			string ownerCode = ValueConverter.wmh(savedRow[StringLookup.alk(-374850337)]);

			rowIndex = ValueConverter.tca(existingRows, StringLookup.alk(-374851023), lineKey);
			if (rowIndex == -1)
			{
				this.ledgerWriter.QueueFilterCommand(lineKey, ownerCode, currentUser, StringLookup.alk(-374582215), ref writer);
			}
		}

		// Only rows carrying the new-row marker queue anything here. The last five characters of
		// the key choose between QueueLogEvent with the whole key and QueueAuditRecord with the
		// key minus those five.
		foreach (DataRow row in existingRows.Rows)
		{
			documentNo = this.searchBox.Text.Trim();
			lineKey = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
			prefix = string.Empty;
			suffix = string.Empty;
			// A key longer than five characters is split before its last five: a 12-character key
			// gives a 7-character prefix and a 5-character suffix. Keys of five characters or
			// fewer leave both empty.
			if (lineKey.Length > 5)
			{
				prefix = lineKey.Substring(0, lineKey.Length - 5);
				suffix = lineKey.Substring(prefix.Length, 5);
			}

			if (!suffix.Equals(StringLookup.alk(-374803840)))
			{
				if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					this.ledgerWriter.QueueLogEvent(ValueConverter.wmh(row[StringLookup.alk(-374851023)])
						, ValueConverter.wmh(row[StringLookup.alk(-374550112)])
						, ValueConverter.wmh(row[StringLookup.alk(-374597164)])
						, documentNo, currentUser, ref writer);
				}
			}
			else
			{
				if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					// Receives the prefix rather than the full key, plus the row's value from a
					// further column and a fixed looked-up status value.
					this.ledgerWriter.QueueAuditRecord(prefix, ValueConverter.wmh(row[StringLookup.alk(-374550112)])
						, ValueConverter.wmh(row[StringLookup.alk(-374597164)])
						, ValueConverter.wmh(row[StringLookup.alk(-374801493)])
						, documentNo, currentUser, StringLookup.alk(-374582255), ref writer);
				}
			}
		}
		// Reached only when both lookups returned 0 or less, so the caller goes on to send the
		// batch.
		return 0;
	}
}

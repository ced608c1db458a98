/*
 * Saves a document header and its detail grid rows as one RecordWriter batch, and handles the
 * toolbar events for search, picking another document, printing and the grid menu. SaveRecords
 * first checks the code, the date and the grid, then follows editState. In Add it writes an insert
 * for the header and for every grid row. In Edit it writes an update for the header keyed on the
 * previously saved number, deletes saved rows that are no longer in the grid, and updates or
 * inserts each grid row according to its state column. Ledger, change-log, pending and linked
 * commands go into the same writer before one dly(out errorText) call submits it. On success
 * currentNumber and currentStatus take the saved code and status, which the next Edit save uses as
 * its key and baseline.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Returns -1 when a check fails before a batch is submitted or when the form is in neither Add
	/// nor Edit mode, 0 when the submission reports status 0, and 1 for any other submission
	/// status. showMessage only governs the empty-grid message and the success message; every other
	/// validation or failure message is always shown.
	/// </summary>
	private int SaveRecords(bool showMessage)
	{
		RecordWriter insertWriter;
		RecordWriter updateWriter;
		string message;
		string code;
		int result = -1;
		message = string.Empty;
		int progress;
		DataTable details;
		int status;
		DataTable savedDetails;
		DateTime documentTime;
		string rowKey;
		string savedKey;
		DataRow savedRow;
		DataRow previousRow;
		string errorText = string.Empty;
		status = -1;
		// code is trimmed once here and used for every key written below; the check on the next
		// line trims the editor text again, so whitespace-only input counts as blank.
		code = codeEdit.Text.Trim();
		if (codeEdit.Text.Trim().Equals(string.Empty))
		{
			message = StringLookup.alk(-374597448);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			codeEdit.Focus();
			return result;
		}
		if (documentDateEdit.EditValue == null)
		{
			message = StringLookup.alk(-374597485);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			documentDateEdit.Focus();
			return result;
		}
		// The grid source is cast to DataTable, so it must be a DataTable or null; a null source
		// and an empty table lead to the same message, but the empty case stays silent when
		// showMessage is false.
		details = (DataTable)dataGrid.DataSource;
		if (details == null)
		{
			message = StringLookup.alk(-374601382);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return result;
		}
		if (details.Rows.Count == 0)
		{
			if (showMessage)
			{
				message = StringLookup.alk(-374601382);
				MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return result;
			}
			return result;
		}
		ValueConverter.wlt(10);
		Convert.ToDouble(quantityEdit.EditValue);
		documentTime = DateTime.Now;
		progress = 0;
		int foundIndex;
		string savedStatus;
		string orderNo;
		string itemCode;
		double quantity;
		string lineStatus;
		int loadStatus;
		DataRow savedLine;
		string oldOrder;
		string oldItem;
		string newItem;
		double oldQuantity;
		double newQuantity;
		string newStatus;
		string addedOrder;
		string addedItem;
		double addedQuantity;
		string addedStatus;
		string prevOrder;
		string prevItem;
		string currentItem;
		double prevQuantity;
		double currentQuantity;
		string currentLineStatus;
		// Only Add and Edit build a batch; any other editState falls through to return -1 with
		// nothing written.
		if (editState == ValueConverter.EditMode.Add)
		{
			// A status of 1 stops the insert before anything is built, showing a message formatted
			// with the code and returning focus to the code editor.
			status = documentStore.uf(recordTypeCode, StringLookup.alk(-374597610), (object)code);
			if (status == 1)
			{
				message = string.Format(StringLookup.alk(-374597532), code);
				MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				codeEdit.Focus();
				return result;
			}
			// With an editable date, the stored time is the editor's day joined to the current
			// clock time, so a day picked in the editor and a save at 14:05:09 give that day at
			// 14:05:09; with a read-only editor the time comes from ledgerService instead.
			if (!documentDateEdit.Properties.ReadOnly)
			{
				documentTime = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			}
			else
			{
				documentTime = ledgerService.FetchLastUpdateTime();
			}
			// Every header and detail row below follows one call shape: dly with a batch kind and
			// a target, a run of dlz name/value pairs, then dlz with no arguments. In Add mode
			// blank category, owner and contact fields are left out, while a blank approver or
			// release note is written as an explicit null.
			insertWriter = new RecordWriter();
			insertWriter.dly(RecordWriter.BatchKind.Insert, recordTypeCode);
			insertWriter.dlz(StringLookup.alk(-374597610), code);
			insertWriter.dlz(StringLookup.alk(-374601691), accountEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374817197), statusCombo.EditValue);
			insertWriter.dlz(StringLookup.alk(-374600762), documentTime);
			insertWriter.dlz(StringLookup.alk(-374572288), initialKey);
			if (!categoryLookUp.Text.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374470548), categoryLookUp.EditValue);
			}
			if (!ownerLookUp.Text.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782681), ownerLookUp.EditValue);
			}
			if (!contactName.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782665), contactName);
			}
			if (!contactPhone.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782714), contactPhone);
			}
			if (!contactEmail.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782699), contactEmail);
			}
			insertWriter.dlz(StringLookup.alk(-374586843), documentTypeComboBox.EditValue);
			insertWriter.dlz(StringLookup.alk(-374599582), amountEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374600856), departmentEdit.EditValue.ToString());
			insertWriter.dlz(StringLookup.alk(-374802883), baseAmount);
			insertWriter.dlz(StringLookup.alk(-374802931), grossWeight);
			insertWriter.dlz(StringLookup.alk(-374601676), costEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374802920), totalEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374436549), discountEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374436580), unitPriceEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374802840), discountEdit2.EditValue);
			insertWriter.dlz(StringLookup.alk(-374802824), quantityEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374601723), descriptionEdit.EditValue);
			insertWriter.dlz(StringLookup.alk(-374572788), DateTime.Now);
			insertWriter.dlz(StringLookup.alk(-374802873), channelCode);
			insertWriter.dlz(StringLookup.alk(-374802860), branchCode);
			insertWriter.dlz(StringLookup.alk(-374803036), costCentre);
			insertWriter.dlz(StringLookup.alk(-374803024), projectCode);
			insertWriter.dlz(StringLookup.alk(-374803072), jobCode);
			insertWriter.dlz(StringLookup.alk(-374782620), segmentOne);
			insertWriter.dlz(StringLookup.alk(-374782604), segmentTwo);
			insertWriter.dlz(StringLookup.alk(-374782652), segmentThree);
			insertWriter.dlz(StringLookup.alk(-374802961), filterCode);
			insertWriter.dlz(StringLookup.alk(-374802949), discountAmount);
			insertWriter.dlz(StringLookup.alk(-374802996), lineTax);
			insertWriter.dlz(StringLookup.alk(-374782633), adjustmentAmount);
			insertWriter.dlz(StringLookup.alk(-374782808), lineOtherCharge);
			insertWriter.dlz(StringLookup.alk(-374803193), documentDate.Date);
			if (!approver.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782788), approver);
			}
			else
			{
				insertWriter.dlz(StringLookup.alk(-374782788), (object)null);
			}
			if (!releaseNote.Trim().Equals(string.Empty))
			{
				insertWriter.dlz(StringLookup.alk(-374782841), releaseNote);
			}
			else
			{
				insertWriter.dlz(StringLookup.alk(-374782841), (object)null);
			}
			insertWriter.dlz(StringLookup.alk(-374782827), memoText);
			insertWriter.dlz(StringLookup.alk(-374782750), carrierCode);
			insertWriter.dlz(StringLookup.alk(-374782734), discountRate);
			insertWriter.dlz(StringLookup.alk(-374782780), taxRate);
			insertWriter.dlz(StringLookup.alk(-374782762), freightCharge);
			insertWriter.dlz(StringLookup.alk(-374782936), closingBalance);
			insertWriter.dlz(StringLookup.alk(-374803178), includeInactive);
			insertWriter.dlz(StringLookup.alk(-374601703), AppSettings.bvj);
			insertWriter.dlz(StringLookup.alk(-374803104), ValueConverter.wlr());
			// The category editor value is used here without the blank check used above, so a
			// blank category reaches the calculator as an empty string.
			insertWriter.dlz(StringLookup.alk(-374432848), priceCalculator.ComputeAmount(documentDateEdit.DateTime, Convert.ToDouble(quantityEdit.EditValue), Convert.ToString(categoryLookUp.EditValue)));
			insertWriter.dlz();
			// After the header, wlt moves from 10 to 20, and each per-row tca call receives the
			// row count, the running counter and the numbers 20 and 80.
			ValueConverter.wlt(20);
			// Every grid row is inserted as a new detail row under code, whatever its state column
			// holds, unlike the Edit branch.
			foreach (DataRow detailRow in details.Rows)
			{
				// These values are read before the row is written so that the ledger call after
				// the row can use them.
				orderNo = ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]);
				itemCode = ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]);
				quantity = ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]);
				lineStatus = ValueConverter.wmh(detailRow[StringLookup.alk(-374572288)]);
				insertWriter.dly(RecordWriter.BatchKind.Insert, detailKey);
				insertWriter.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(detailRow[StringLookup.alk(-374597164)]));
				insertWriter.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(detailRow[StringLookup.alk(-374597320)]));
				insertWriter.dlz(StringLookup.alk(-374597610), code);
				insertWriter.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]));
				insertWriter.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]));
				insertWriter.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(detailRow[StringLookup.alk(-374446797)]));
				insertWriter.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]));
				insertWriter.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(detailRow[StringLookup.alk(-374550213)]));
				insertWriter.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(detailRow[StringLookup.alk(-374521268)]));
				insertWriter.dlz(StringLookup.alk(-374782358), ValueConverter.wmi(detailRow[StringLookup.alk(-374782358)]));
				insertWriter.dlz(StringLookup.alk(-374782342), ValueConverter.wmi(detailRow[StringLookup.alk(-374782342)]));
				insertWriter.dlz(StringLookup.alk(-374782390), ValueConverter.wmi(detailRow[StringLookup.alk(-374782390)]));
				insertWriter.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(detailRow[StringLookup.alk(-374600381)]));
				insertWriter.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(detailRow[StringLookup.alk(-374436580)]));
				insertWriter.dlz(StringLookup.alk(-374572788), DateTime.Now);
				insertWriter.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(detailRow[StringLookup.alk(-374802553)]));
				insertWriter.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(detailRow[StringLookup.alk(-374802452)]));
				insertWriter.dlz();
				// The ledger receives the negated row quantity, so a row of 5 is queued as -5.
				// When the Edit branch later removes that row, it passes the saved quantity
				// unnegated, so the removal queues +5.
				ledgerService.QueueStatusFlag(orderNo, statusCombo.Text, itemCode, -1.0 * quantity, lineStatus, ref insertWriter);
				progress++;
				ValueConverter.tca((double)details.Rows.Count, progress, 20, 80);
			}
			// When the code differs from currentNumber, a changeLog entry from the old number to
			// the new one is queued into the same writer, so it travels in the same submission as
			// the rows.
			if (!currentNumber.Equals(code))
			{
				changeLog.vmz(currentNumber, code, ref insertWriter);
			}
			// Pending and linked commands are appended last, after every row and ledger command.
			// The whole writer is then submitted by the single dly(out errorText) call, whose
			// status decides the outcome.
			AppendPendingCommands(ref insertWriter);
			AppendLinkedCommands(ref insertWriter);
			status = insertWriter.dly(out errorText);
			insertWriter = null;
			if (status == 0)
			{
				// currentNumber and currentStatus change only on success. The next Edit save uses
				// currentNumber to find the header and its saved rows, and uses currentStatus as
				// the old status it passes and compares.
				currentNumber = code;
				currentStatus = statusCombo.Text;
				message = string.Format(StringLookup.alk(-374597671), code);
				if (showMessage)
				{
					MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				editState = ValueConverter.EditMode.Saved;
				UpdateToolbarState();
				RefreshSummary();
				ValueConverter.wlx(ValueConverter.DefaultSaveMode);
				result = 0;
			}
			else
			{
				// A -2 status switches the form to Edit, so the next save takes the update branch
				// instead of inserting again; any other failing status leaves Add in place. In
				// both cases the message and errorText go to ErrorReporter.
				if (status == -2)
				{
					editState = ValueConverter.EditMode.Edit;
				}
				message = string.Format(StringLookup.alk(-374536529), code);
				ErrorReporter.ubu(message, errorText);
				result = 1;
			}
		}
		else if (editState == ValueConverter.EditMode.Edit)
		{
			// Unlike Add, the time is taken whole from the date editor, including its own hour,
			// minute and second, and there is no read-only alternative.
			documentTime = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day, documentDateEdit.DateTime.Hour, documentDateEdit.DateTime.Minute, documentDateEdit.DateTime.Second);
			// Here every optional header field is sent, with blank ones passed as explicit nulls,
			// so a field cleared on the form is sent as null rather than left out. The account,
			// the AppSettings value and the ValueConverter.wlr() value written on insert are not
			// part of this update.
			updateWriter = new RecordWriter();
			updateWriter.dly(RecordWriter.BatchKind.Update, recordTypeCode);
			updateWriter.dlz(StringLookup.alk(-374597610), code);
			updateWriter.dlz(StringLookup.alk(-374600762), documentTime);
			updateWriter.dlz(StringLookup.alk(-374572288), initialKey);
			if (!categoryLookUp.Text.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374470548), categoryLookUp.EditValue);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374470548), (object)null);
			}
			if (!ownerLookUp.Text.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782681), ownerLookUp.EditValue);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782681), (object)null);
			}
			if (!contactName.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782665), contactName);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782665), (object)null);
			}
			if (!contactPhone.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782714), contactPhone);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782714), (object)null);
			}
			if (!contactEmail.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782699), contactEmail);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782699), (object)null);
			}
			updateWriter.dlz(StringLookup.alk(-374586843), documentTypeComboBox.EditValue);
			updateWriter.dlz(StringLookup.alk(-374599582), amountEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374817197), statusCombo.EditValue);
			updateWriter.dlz(StringLookup.alk(-374600856), departmentEdit.EditValue.ToString());
			updateWriter.dlz(StringLookup.alk(-374802883), baseAmount);
			updateWriter.dlz(StringLookup.alk(-374802931), grossWeight);
			updateWriter.dlz(StringLookup.alk(-374601676), costEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374802920), totalEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374436549), discountEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374436580), unitPriceEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374802840), discountEdit2.EditValue);
			updateWriter.dlz(StringLookup.alk(-374802824), quantityEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374601624), descriptionEdit.EditValue);
			updateWriter.dlz(StringLookup.alk(-374572788), DateTime.Now);
			updateWriter.dlz(StringLookup.alk(-374802873), channelCode);
			updateWriter.dlz(StringLookup.alk(-374802860), branchCode);
			updateWriter.dlz(StringLookup.alk(-374803036), costCentre);
			updateWriter.dlz(StringLookup.alk(-374803024), projectCode);
			updateWriter.dlz(StringLookup.alk(-374803072), jobCode);
			updateWriter.dlz(StringLookup.alk(-374782620), segmentOne);
			updateWriter.dlz(StringLookup.alk(-374782604), segmentTwo);
			updateWriter.dlz(StringLookup.alk(-374782652), segmentThree);
			updateWriter.dlz(StringLookup.alk(-374802961), filterCode);
			updateWriter.dlz(StringLookup.alk(-374802949), discountAmount);
			updateWriter.dlz(StringLookup.alk(-374802996), lineTax);
			updateWriter.dlz(StringLookup.alk(-374782633), adjustmentAmount);
			updateWriter.dlz(StringLookup.alk(-374782808), lineOtherCharge);
			updateWriter.dlz(StringLookup.alk(-374803193), documentDate.Date);
			if (!approver.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782788), approver);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782788), (object)null);
			}
			if (!releaseNote.Trim().Equals(string.Empty))
			{
				updateWriter.dlz(StringLookup.alk(-374782841), releaseNote);
			}
			else
			{
				updateWriter.dlz(StringLookup.alk(-374782841), (object)null);
			}
			updateWriter.dlz(StringLookup.alk(-374782827), memoText);
			updateWriter.dlz(StringLookup.alk(-374782750), carrierCode);
			updateWriter.dlz(StringLookup.alk(-374782734), discountRate);
			updateWriter.dlz(StringLookup.alk(-374782780), taxRate);
			updateWriter.dlz(StringLookup.alk(-374782762), freightCharge);
			updateWriter.dlz(StringLookup.alk(-374782936), closingBalance);
			updateWriter.dlz(StringLookup.alk(-374803178), includeInactive);
			updateWriter.dlz(StringLookup.alk(-374432848), priceCalculator.ComputeAmount(documentDateEdit.DateTime, Convert.ToDouble(quantityEdit.EditValue), Convert.ToString(categoryLookUp.EditValue)));
			// The header update is matched on the same name used for the code column, but against
			// currentNumber, the number from the last load or save. A renamed code therefore still
			// finds the stored header and writes the new code into it.
			updateWriter.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), (object)currentNumber, string.Empty);
			updateWriter.dlz();
			ValueConverter.wlt(20);
			foundIndex = -1;
			// savedDetails is filled by reference through the third documentStore call. A
			// loadStatus above zero ends the save with -1, dropping the built updateWriter without
			// submitting it.
			documentStore.uf(StringLookup.alk(-374780325));
			documentStore.uf(StringLookup.alk(-374598005), (object)currentNumber);
			savedDetails = null;
			loadStatus = documentStore.uf(StringLookup.alk(-374597992), ref savedDetails);
			if (loadStatus > 0)
			{
				return result;
			}
			progress = 0;
			if (savedDetails != null)
			{
				// tca returns -1 when a saved row's key is not found in the grid; only those rows
				// are removed from the store here.
				foreach (DataRow savedDetail in savedDetails.Rows)
				{
					savedKey = ValueConverter.wmh(savedDetail[StringLookup.alk(-374597164)]);
					savedStatus = ValueConverter.wmh(savedDetail[StringLookup.alk(-374572288)]);
					foundIndex = ValueConverter.tca(details, StringLookup.alk(-374597164), savedKey);
					if (foundIndex == -1)
					{
						// Rows whose saved status matches this lookup value get an extra criteria
						// command and a linked removal before the steps that every removed row
						// gets.
						if (savedStatus.Equals(StringLookup.alk(-374582383)))
						{
							ledgerService.QueueCriteriaCommand(ValueConverter.wmh(savedDetail[StringLookup.alk(-374597610)]), ValueConverter.wmh(savedDetail[StringLookup.alk(-374597164)]), detailCaption, StringLookup.alk(-374582255), ref updateWriter);
							QueueLinkedRemoval(ValueConverter.wmh(savedDetail[StringLookup.alk(-374597610)]), ValueConverter.wmh(savedDetail[StringLookup.alk(-374597164)]), ref updateWriter);
						}
						savedLine = ValueConverter.wlz(savedDetails, StringLookup.alk(-374597164), savedKey);
						ValueConverter.wmi(savedLine[StringLookup.alk(-374601142)]);
						ledgerService.QueueCriteriaCommand(ValueConverter.wmh(savedDetail[StringLookup.alk(-374597610)]), ValueConverter.wmh(savedDetail[StringLookup.alk(-374597164)]), detailCaption, StringLookup.alk(-374582255), ref updateWriter);
						// The saved order, item, unnegated saved quantity and saved line status
						// are sent under currentStatus, the header status before this save.
						ledgerService.QueueStatusFlag(ValueConverter.wmh(savedDetail[StringLookup.alk(-374550112)]), currentStatus, ValueConverter.wmh(savedDetail[StringLookup.alk(-374550140)]), ValueConverter.wmi(savedDetail[StringLookup.alk(-374601142)]), savedStatus, ref updateWriter);
						updateWriter.dly(RecordWriter.BatchKind.Delete, detailKey);
						updateWriter.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)savedKey, string.Empty);
						updateWriter.dlz();
						progress++;

						ValueConverter.tca((double)details.Rows.Count, progress, 20, 20);
					}
				}
			}
			progress = 0;
			// Each grid row is handled by its state column. One value gives a full update plus
			// ledger revalidation, another gives an insert plus a ledger flag, and anything else
			// gives an update of a single column.
			foreach (DataRow detailRow in details.Rows)
			{
				rowKey = ValueConverter.wmh(detailRow[StringLookup.alk(-374597164)]);
				if (ValueConverter.wmh(detailRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
				{
					// The old order, item and quantity come from the saved copy of the row found
					// by its key, and the new ones come from the grid, so the ledger call receives
					// both sides of the change.
					savedRow = ValueConverter.wlz(savedDetails, StringLookup.alk(-374597164), rowKey);
					ValueConverter.wmh(detailRow[StringLookup.alk(-374802553)]);
					oldOrder = ValueConverter.wmh(savedRow[StringLookup.alk(-374550112)]);
					ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]);
					oldItem = ValueConverter.wmh(savedRow[StringLookup.alk(-374550140)]);
					newItem = ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]);
					oldQuantity = ValueConverter.wmi(savedRow[StringLookup.alk(-374601142)]);
					newQuantity = ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]);
					newStatus = ValueConverter.wmh(detailRow[StringLookup.alk(-374572288)]);
					updateWriter.dly(RecordWriter.BatchKind.Update, detailKey);
					updateWriter.dlz(StringLookup.alk(-374597164), rowKey);
					updateWriter.dlz(StringLookup.alk(-374597610), code);
					updateWriter.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(detailRow[StringLookup.alk(-374597320)]));
					updateWriter.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]));
					updateWriter.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]));
					updateWriter.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(detailRow[StringLookup.alk(-374446797)]));
					updateWriter.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]));
					updateWriter.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(detailRow[StringLookup.alk(-374550213)]));
					updateWriter.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(detailRow[StringLookup.alk(-374521268)]));
					updateWriter.dlz(StringLookup.alk(-374782358), ValueConverter.wmi(detailRow[StringLookup.alk(-374782358)]));
					updateWriter.dlz(StringLookup.alk(-374782342), ValueConverter.wmi(detailRow[StringLookup.alk(-374782342)]));
					updateWriter.dlz(StringLookup.alk(-374782390), ValueConverter.wmi(detailRow[StringLookup.alk(-374782390)]));
					updateWriter.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(detailRow[StringLookup.alk(-374600381)]));
					updateWriter.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(detailRow[StringLookup.alk(-374436580)]));
					updateWriter.dlz(StringLookup.alk(-374572788), DateTime.Now);
					updateWriter.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(detailRow[StringLookup.alk(-374802553)]));
					updateWriter.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(detailRow[StringLookup.alk(-374802452)]));
					updateWriter.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)rowKey, string.Empty);
					updateWriter.dlz();
					// With a saved quantity of 3 and a grid quantity of 5, QueueValidateStatus
					// receives 3 under currentStatus and -5 under the combo's status, the same
					// sign the insert path uses.
					ledgerService.QueueValidateStatus(oldOrder, currentStatus, oldItem, oldQuantity, statusCombo.Text, newItem, -1.0 * newQuantity, newStatus, ref updateWriter);
				}
				else if (ValueConverter.wmh(detailRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					addedOrder = ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]);
					addedItem = ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]);
					addedQuantity = ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]);
					addedStatus = ValueConverter.wmh(detailRow[StringLookup.alk(-374572288)]);
					updateWriter.dly(RecordWriter.BatchKind.Insert, detailKey);
					updateWriter.dlz(StringLookup.alk(-374597164), rowKey);
					updateWriter.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(detailRow[StringLookup.alk(-374597320)]));
					updateWriter.dlz(StringLookup.alk(-374597610), code);
					updateWriter.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]));
					updateWriter.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]));
					updateWriter.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(detailRow[StringLookup.alk(-374446797)]));
					updateWriter.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]));
					updateWriter.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(detailRow[StringLookup.alk(-374550213)]));
					updateWriter.dlz(StringLookup.alk(-374521268), ValueConverter.wmi(detailRow[StringLookup.alk(-374521268)]));
					updateWriter.dlz(StringLookup.alk(-374782358), ValueConverter.wmi(detailRow[StringLookup.alk(-374782358)]));
					updateWriter.dlz(StringLookup.alk(-374782342), ValueConverter.wmi(detailRow[StringLookup.alk(-374782342)]));
					updateWriter.dlz(StringLookup.alk(-374782390), ValueConverter.wmi(detailRow[StringLookup.alk(-374782390)]));
					updateWriter.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(detailRow[StringLookup.alk(-374600381)]));
					updateWriter.dlz(StringLookup.alk(-374436580), ValueConverter.wmi(detailRow[StringLookup.alk(-374436580)]));
					updateWriter.dlz(StringLookup.alk(-374572788), DateTime.Now);
					updateWriter.dlz(StringLookup.alk(-374802553), ValueConverter.wmh(detailRow[StringLookup.alk(-374802553)]));
					updateWriter.dlz(StringLookup.alk(-374802452), ValueConverter.wmh(detailRow[StringLookup.alk(-374802452)]));
					updateWriter.dlz();
					// A row added during Edit gets the same negated-quantity flag as rows inserted
					// in Add mode.
					ledgerService.QueueStatusFlag(addedOrder, statusCombo.Text, addedItem, -1.0 * addedQuantity, addedStatus, ref updateWriter);
				}
				else
				{
					// Rows in neither state resend only the column read through wmj, keyed on the
					// row key. They reach the ledger only when the header status differs from
					// currentStatus, again with the grid quantity negated.
					previousRow = ValueConverter.wlz(savedDetails, StringLookup.alk(-374597164), rowKey);
					prevOrder = ValueConverter.wmh(previousRow[StringLookup.alk(-374550112)]);
					ValueConverter.wmh(detailRow[StringLookup.alk(-374550112)]);
					prevItem = ValueConverter.wmh(previousRow[StringLookup.alk(-374550140)]);
					currentItem = ValueConverter.wmh(detailRow[StringLookup.alk(-374550140)]);
					prevQuantity = ValueConverter.wmi(previousRow[StringLookup.alk(-374601142)]);
					currentQuantity = ValueConverter.wmi(detailRow[StringLookup.alk(-374601142)]);
					currentLineStatus = ValueConverter.wmh(detailRow[StringLookup.alk(-374572288)]);
					updateWriter.dly(RecordWriter.BatchKind.Update, detailKey);
					updateWriter.dlz(StringLookup.alk(-374597164), rowKey);
					updateWriter.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(detailRow[StringLookup.alk(-374597320)]));
					updateWriter.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)rowKey, string.Empty);
					updateWriter.dlz();
					if (!currentStatus.Equals(statusCombo.Text))
					{
						ledgerService.QueueValidateStatus(prevOrder, currentStatus, prevItem, prevQuantity, statusCombo.Text, currentItem, -1.0 * currentQuantity, currentLineStatus, ref updateWriter);
					}
				}

				progress++;

				ValueConverter.tca((double)details.Rows.Count, progress, 20, 80);
			}
			savedDetails = null;
			ValueConverter.wlt(100);
			// The change-log entry and the pending and linked commands are queued in the same
			// order as in Add, just before submission.
			if (!currentNumber.Equals(code))
			{
				changeLog.vmz(currentNumber, code, ref updateWriter);
			}

			AppendPendingCommands(ref updateWriter);
			AppendLinkedCommands(ref updateWriter);
			status = updateWriter.dly(out errorText);
			updateWriter = null;
			// Success handling matches Add, with wlt(100) repeated. There is no -2 case here, so a
			// failed update leaves the form in Edit.
			if (status == 0)
			{
				currentNumber = code;
				currentStatus = statusCombo.Text;
				message = string.Format(StringLookup.alk(-374597671), code);
				if (showMessage)
				{
					MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				editState = ValueConverter.EditMode.Saved;
				UpdateToolbarState();
				RefreshSummary();
				ValueConverter.wlx(ValueConverter.DefaultSaveMode);
				ValueConverter.wlt(100);
				result = 0;
			}
			else
			{
				message = string.Format(StringLookup.alk(-374536529), code);
				ErrorReporter.ubu(message, errorText);
				result = 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Opens a SearchDialog for the current document and, when it returns 1, writes the chosen
	/// department back and saves through SaveRecords.
	/// </summary>
	private void OnOpenSearch(object sender, EventArgs e)
	{
		string message;
		int status;
		message = string.Empty;
		status = -1;
		SearchDialog searchDialog;
		DataTable details;
		// A failed permission check returns from this handler without any message.
		bool allowed = permissionChecker.jzt(StringLookup.alk(-374772434), PermissionChecker.AccessLevel.View, false);
		if (!allowed)
		{
			return;
		}
		// A missing grid source and an empty grid both block the search with the same message.
		details = (DataTable)dataGrid.DataSource;
		if (details == null)
		{
			message = StringLookup.alk(-374772554);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (details.Rows.Count == 0)
		{
			message = StringLookup.alk(-374772554);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// The dialog is refused while currentKey differs from initialKey in Edit or Saved mode; in
		// Add or Browse mode the two keys are not compared.
		if (!currentKey.Equals(initialKey) && (editState == ValueConverter.EditMode.Edit || editState == ValueConverter.EditMode.Saved))
		{
			message = string.Format(StringLookup.alk(-374772489));
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		searchDialog = new SearchDialog();
		// The dialog starts from the current code and department. iqd with an argument seeds the
		// department, and iqd without one reads the chosen value back.
		searchDialog.iqc(codeEdit.Text);
		searchDialog.iqd(departmentEdit.Text);
		status = searchDialog.vzz();
		if (status == 1)
		{
			departmentEdit.EditValue = searchDialog.iqd();
			// The save runs SaveRecords(true), so the usual checks and messages apply. Only a 0
			// result moves the form to Browse and reloads; a failed save leaves the new department
			// in the editor.
			status = SaveRecords(true);
			if (status == 0)
			{
				editState = ValueConverter.EditMode.Browse;
				UpdateToolbarState();
				OnReloadDocument(null, null);
			}
		}
	}

	/// <summary>
	/// Switches the form to another stored document chosen in a PickerDialog, first asking whether
	/// to leave unsaved Add or Edit work.
	/// </summary>
	private void OnNewDocument(object sender, EventArgs e)
	{
		string message = string.Empty;
		PickerDialog picker;
		string selectedNumber;
		DialogResult answer;
		bool allowed = permissionChecker.jzt(StringLookup.alk(-374772434), PermissionChecker.AccessLevel.View, false);
		if (!allowed)
		{
			return;
		}
		if (editState == ValueConverter.EditMode.Edit || editState == ValueConverter.EditMode.Add)
		{
			message = string.Format(StringLookup.alk(-374772676), codeEdit.EditValue);
			answer = MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// Yes in Add mode asks for a second confirmation and then calls ResetDocument(false).
			// Yes in Edit mode goes ahead without a reset, and No returns with nothing changed.
			if (answer == DialogResult.Yes)
			{
				if (editState == ValueConverter.EditMode.Add)
				{
					if (MessageBox.Show(StringLookup.alk(-374772622), AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						return;
					}
					ResetDocument(false);
				}
			}
			else if (answer == DialogResult.No)
			{
				return;
			}
		}
		picker = new PickerDialog();
		// An oto result of zero or less shows an information message and stops before the form
		// state changes.
		if (picker.oto() <= 0)
		{
			message = StringLookup.alk(-374772793);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The form enters Browse before the picker's selection is read, so an empty selection
		// returns with the form already in Browse.
		editState = ValueConverter.EditMode.Browse;
		UpdateToolbarState();
		picker.whr();
		selectedNumber = picker.otn().Trim();
		if (selectedNumber.Equals(string.Empty))
		{
			return;
		}
		// Details are cleared before LoadDocument runs. currentNumber is set afterwards, so later
		// Edit saves key on the loaded number.
		ClearDetails(false);
		LoadDocument(selectedNumber);
		currentNumber = selectedNumber;
		ShowDocumentState();
	}

	private void OnPrintClick(object sender, EventArgs e)
	{
		// Printing goes ahead only when the permission check passes; this check passes true as its
		// third argument, where the other handlers pass false.
		bool allowed = permissionChecker.jzt(StringLookup.alk(-374768017), PermissionChecker.AccessLevel.View, true);
		if (allowed)
		{
			TextLoader.LaunchTarget(false);
		}
	}

	/// <summary>
	/// Setting Allow to false stops the grid from showing its popup menu for every element it is
	/// raised for.
	/// </summary>
	private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}
}

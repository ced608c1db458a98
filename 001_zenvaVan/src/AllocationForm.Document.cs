/*
 * Loads a stored document into the form's header controls and three in-memory tables (lookupTable,
 * ruleTable bound to the grid, and detailTable), checks that line quantities agree with the counts
 * of related rows, reprices rows, and turns each row's state into queued ledger calls and insert,
 * update or delete batches on a RecordWriter. Every query here follows one pattern:
 * documentStore.uf sets a command and its parameters, then fills a DataTable passed by ref, and a
 * positive return ends the method before anything is changed. Loaded rows get one state marker.
 * RecalculateAmounts switches them to the marker that BuildStockEntries writes as an update, and
 * rows with the added marker are written as inserts. SaveDocument queues its own commands on a
 * fresh RecordWriter and marks the document saved only when the writer's final call returns 0.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class AllocationForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Checks each ruleTable line against related rows. When any mismatch is found it shows one
	/// warning listing all of them and returns 1; it returns 0 when everything matches or ruleTable
	/// is null. The expected count is the line quantity times the rounded factor from
	/// FetchScaledValue: a quantity of 2 with a factor of 3 expects 6 matching lookupTable rows.
	/// </summary>
	private int ValidateLines()
	{
		string str = string.Empty;
		string str1 = string.Empty;
		int num = 0;
		string str2 = string.Empty;
		double num1 = 0.0;
		int num2 = 0;
		int num3 = 0;
		string str3 = string.Empty;
		int num5 = 0;
		int num7 = 0;
		int num9 = 0;
		// A null ruleTable counts as valid: the method returns 0 and shows no message.
		if (this.ruleTable == null)
		{
			int num10 = 0;
			return num10;
		}
		// str builds up the warning text: this header, one fragment per mismatch, and a footer
		// added after the loop.
		str = StringLookup.alk(-374803429);
		System.Collections.IEnumerator enumerator = this.ruleTable.Rows.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				System.Data.DataRow current = (System.Data.DataRow)enumerator.Current;
				num5 = 0;
				num9 = 0;
				str3 = ValueConverter.wmh(current[StringLookup.alk(-374597164)]);
				num5 = ValueConverter.wmj(current[StringLookup.alk(-374601142)]);
				str1 = ValueConverter.wmh(current[StringLookup.alk(-374550112)]);
				str2 = ValueConverter.wmh(current[StringLookup.alk(-374550140)]);
				num1 = this.ledgerService.FetchScaledValue(str1, str2, 1);
				// Convert.ToInt32 rounds the factor to the nearest integer, with halves going to
				// the even value, so 2.5 becomes 2 and 3.5 becomes 4. A fractional factor
				// therefore changes the expected count.
				num5 = num5 * Convert.ToInt32(num1);
				// num9 keeps this line's scaled quantity, because num5 is reused for detail
				// quantities inside the inner loop.
				num9 = num5;
				// Only lines whose column holds this marker are compared with the number of
				// lookupTable rows that share the line's code.
				if (ValueConverter.wmh(current[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
				{
					num2 = this.CountItemsByCode(str3);
					if (num5 != num2)
					{
						string str4 = str;
						string[] strArrays = new string[] { str4, StringLookup.alk(-374855912), str1, StringLookup.alk(-374584579), ValueConverter.wmh(current[StringLookup.alk(-374602098)]), StringLookup.alk(-374803366) };
						str = string.Concat(strArrays);
						// num counts mismatches. It only decides whether the warning is shown; the
						// text already holds the details.
						num++;
					}
				}
				// The detail check multiplies each matching detail row's quantity by its own
				// rounded factor and by the line's scaled quantity, then compares the result with
				// the number of lookupTable rows in that row's category. For example, a line value
				// of 6 with a detail quantity of 1 and a factor of 2 expects 12 rows.
				if (ValueConverter.wmh(current[StringLookup.alk(-374572288)]).Equals(StringLookup.alk(-374582383)))
				{
					foreach (System.Data.DataRow dataRow in this.detailTable.Rows)
					{
						num5 = 0;
						// Detail rows that belong to another line, or that lack the marker, take
						// no part in this line's check.
						if (!ValueConverter.wmh(dataRow[StringLookup.alk(-374801315)]).Equals(str3) || !ValueConverter.wmh(dataRow[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
						{
							continue;
						}
						num5 = ValueConverter.wmj(dataRow[StringLookup.alk(-374601142)]);
						str1 = ValueConverter.wmh(dataRow[StringLookup.alk(-374521626)]);
						str2 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550140)]);
						num2 = this.CountItemsByCategory(ValueConverter.wmh(dataRow[StringLookup.alk(-374597164)]));
						num1 = this.ledgerService.FetchScaledValue(str1, str2, 1);
						num7 = num5 * Convert.ToInt32(num1);
						num7 = num7 * num9;
						if (num7 == num2)
						{
							continue;
						}
						string str5 = str;
						string[] strArrays1 = new string[] { str5, StringLookup.alk(-374780547), str1, StringLookup.alk(-374584579), ValueConverter.wmh(dataRow[StringLookup.alk(-374602098)]), StringLookup.alk(-374803366) };
						str = string.Concat(strArrays1);
						num++;
					}
				}
			}
		}
		finally
		{
			// Disposes the enumerator if it implements IDisposable, as a foreach loop would, even
			// when a conversion inside the loop throws.
			System.IDisposable disposable = enumerator as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		// The footer is always appended, but the text is only shown when at least one mismatch was
		// counted.
		str = string.Concat(str, StringLookup.alk(-374803375));
		if (num > 0)
		{
			// The dialog result is ignored. num3 becomes 1 so the caller sees a failed check.
			int num11 = (int)System.Windows.Forms.MessageBox.Show(str, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			num3 = 1;
		}
		int num12 = num3;
		return num12;
	}

	/// <summary>
	/// Counts lookupTable rows whose code column equals code. string.Equals is ordinal and
	/// case-sensitive. An empty table or no match gives 0. Each call scans every row, so
	/// ValidateLines does work proportional to its lines times the lookup rows.
	/// </summary>
	private int CountItemsByCode(string code)
	{
		int num = 0;
		foreach (System.Data.DataRow dataRow in this.lookupTable.Rows)
		{
			if (!ValueConverter.wmh(dataRow[StringLookup.alk(-374597164)]).Equals(code))
			{
				continue;
			}
			num++;
		}
		return num;
	}

	/// <summary>
	/// Same scan as CountItemsByCode, but it matches the category column, which LoadSubLines fills
	/// from a different stored column than the code.
	/// </summary>
	private int CountItemsByCategory(string code)
	{
		int num = 0;
		foreach (System.Data.DataRow dataRow in this.lookupTable.Rows)
		{
			if (!ValueConverter.wmh(dataRow[StringLookup.alk(-374801493)]).Equals(code))
			{
				continue;
			}
			num++;
		}
		return num;
	}

	/// <summary>
	/// Compares the stored rows for the code in codeEdit with lookupTable. A stored row whose key
	/// gives -1 from tca against lookupTable gets QueueFilterCommand. Each lookupTable row that
	/// carries the added marker gets QueueAuditRecord. If the query fails, nothing is queued on the
	/// writer.
	/// </summary>
	private void BuildLedgerEntries(ref RecordWriter writer)
	{
		string empty;
		int num = -1;
		string empty1 = string.Empty;
		string empty2 = string.Empty;
		empty1 = ((Control)this.codeEdit).Text;
		this.documentStore.uf(StringLookup.alk(-374780581));
		this.documentStore.uf(StringLookup.alk(-374817598), empty1);
		DataTable dataTable = null;
		int num1 = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num1 > 0)
		{
			return;
		}
		foreach (System.Data.DataRow row in dataTable.Rows)
		{
			empty2 = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
			empty = ValueConverter.wmh(row[StringLookup.alk(-374780894)]);
			// Only a result of -1 queues a command for this stored row. Any other index means a
			// local row with the same key still exists.
			num = ValueConverter.tca(this.lookupTable, StringLookup.alk(-374851023), empty2);
			if (num != -1)
			{
				continue;
			}
			this.ledgerService.QueueFilterCommand(empty2, empty, this.detailCaption, StringLookup.alk(-374582255), ref writer);
		}
		// The second pass runs over the local rows, so keys added in the form are handled even
		// though they have no stored counterpart.
		foreach (System.Data.DataRow dataRow in this.lookupTable.Rows)
		{
			empty2 = ValueConverter.wmh(dataRow[StringLookup.alk(-374851023)]);
			// Rows with the loaded or update marker produce no audit record here. Only the marker
			// that BuildStockEntries treats as an insert does.
			if (!ValueConverter.wmh(dataRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				continue;
			}
			this.ledgerService.QueueAuditRecord(empty2, ValueConverter.wmh(dataRow[StringLookup.alk(-374550112)]), ValueConverter.wmh(dataRow[StringLookup.alk(-374597164)]), ValueConverter.wmh(dataRow[StringLookup.alk(-374801493)]), empty1, this.detailCaption, StringLookup.alk(-374582215), ref writer);
		}
	}

	/// <summary>
	/// Aligns the stored rows for the code in codeEdit with detailTable. A stored row with no local
	/// match is reversed and deleted. Each local row is updated, inserted, or has only its two
	/// factor fields rewritten, depending on its state marker. Every stock change is passed to
	/// ledgerService as signed quantities: the stored quantity times the stored factor, and the new
	/// quantity negated and multiplied by the factor read from ruleTable.
	/// </summary>
	private void BuildStockEntries(ref RecordWriter writer)
	{
		double num;
		string empty;
		string empty1;
		System.Data.DataRow dataRow;
		System.Data.DataRow dataRow1;
		string empty2;
		string empty3;
		DataTable dataTables;
		int num1 = -1;
		empty = string.Empty;
		empty2 = string.Empty;
		num = 0;
		empty3 = string.Empty;
		empty = ((Control)this.codeEdit).Text;
		this.documentStore.uf(StringLookup.alk(-374780877));
		this.documentStore.uf(StringLookup.alk(-374598005), empty);
		dataTables = null;
		int num2 = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTables);
		// If the query fails, the writer is left exactly as the caller passed it.
		if (num2 > 0)
		{
			return;
		}
		foreach (System.Data.DataRow dataRow2 in dataTables.Rows)
		{
			empty2 = ValueConverter.wmh(dataRow2[StringLookup.alk(-374597164)]);
			num1 = ValueConverter.tca(this.detailTable, StringLookup.alk(-374597164), empty2);
			// Only a result of -1, for a stored key that is absent from detailTable, leads to the
			// reversal and delete below.
			if (num1 != -1)
			{
				continue;
			}
			// The calls run in this order: a criteria command, then a status flag for quantity
			// times factor (4 × 2 gives 8), then a delete batch keyed on the code column.
			this.ledgerService.QueueCriteriaCommand(ValueConverter.wmh(dataRow2[StringLookup.alk(-374597610)]), ValueConverter.wmh(dataRow2[StringLookup.alk(-374597164)]), StringLookup.alk(-374782918), StringLookup.alk(-374582255), ref writer);
			this.ledgerService.QueueStatusFlag(ValueConverter.wmh(dataRow2[StringLookup.alk(-374521626)]), this.currentStatus, ValueConverter.wmh(dataRow2[StringLookup.alk(-374550140)]), (double)(ValueConverter.wmi(dataRow2[StringLookup.alk(-374601142)]) * ValueConverter.wmi(dataRow2[StringLookup.alk(-374817084)])), ValueConverter.wmh(dataRow2[StringLookup.alk(-374819980)]), ref writer);
			// Each batch follows the same call order: dly with a kind and table name, field values
			// through dlz with a name, the key condition through the four-argument dly, and a
			// closing parameterless dlz.
			writer.dly(RecordWriter.BatchKind.DELETE, StringLookup.alk(-374817776));
			writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), empty2, string.Empty);
			writer.dlz();
		}
		foreach (System.Data.DataRow dataRow3 in this.detailTable.Rows)
		{
			empty1 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374597164)]);
			string str = ValueConverter.wmh(dataRow3[StringLookup.alk(-374801315)]);
			// num and empty3 are passed by ref with ruleTable and the row's grouping key. Both are
			// then written into the factor fields of the update and insert batches, and num scales
			// the negated new quantity.
			ValueConverter.tca(this.ruleTable, str, ref num, ref empty3);
			// Update branch: the old values come from the stored row with the same key, and the
			// new values come from the local row.
			if (ValueConverter.wmh(dataRow3[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597910)))
			{
				dataRow = ValueConverter.wlz(dataTables, StringLookup.alk(-374597164), empty1);
				string str1 = ValueConverter.wmh(dataRow[StringLookup.alk(-374521626)]);
				ValueConverter.wmh(dataRow3[StringLookup.alk(-374521626)]);
				string str2 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550140)]);
				string str3 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374550140)]);
				double num4 = (double)ValueConverter.wmi(dataRow[StringLookup.alk(-374601142)]);
				double num5 = (double)ValueConverter.wmi(dataRow3[StringLookup.alk(-374601142)]);
				string str4 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374572288)]);
				double num6 = (double)ValueConverter.wmi(dataRow[StringLookup.alk(-374817084)]);
				// Rewrites every column of the stored row, keyed on empty1, and stamps it with the
				// current time.
				writer.dly(RecordWriter.BatchKind.UPDATE, StringLookup.alk(-374817776));
				writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(dataRow3[StringLookup.alk(-374597164)]));
				writer.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(dataRow3[StringLookup.alk(-374801315)]));
				writer.dlz(StringLookup.alk(-374597610), empty);
				writer.dlz(StringLookup.alk(-374572288), this.detailCaption);
				writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(dataRow3[StringLookup.alk(-374550112)]));
				writer.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(dataRow3[StringLookup.alk(-374521626)]));
				writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(dataRow3[StringLookup.alk(-374601142)]));
				writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(dataRow3[StringLookup.alk(-374550140)]));
				writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(dataRow3[StringLookup.alk(-374550213)]));
				writer.dlz(StringLookup.alk(-374817084), num);
				writer.dlz(StringLookup.alk(-374817068), empty3);
				writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(dataRow3[StringLookup.alk(-374600381)]));
				writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
				writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), empty1, string.Empty);
				writer.dlz();
				// Example: a stored quantity of 4 with a stored factor of 2 sends 8 under
				// currentStatus. A new quantity of 5 with num 2 sends -10 under the status now
				// selected in statusCombo.
				this.ledgerService.QueueValidateStatus(str1, this.currentStatus, str2, num4 * num6, ((Control)this.statusCombo).Text, str3, -1 * num5 * num, str4, ref writer);
			}
			else if (ValueConverter.wmh(dataRow3[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				// Added branch: inserts the same columns as the update, with no key condition.
				// Only the new quantity is sent, negated: 3 with num 2 gives -6.
				string str5 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374521626)]);
				string str6 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374550140)]);
				double num7 = (double)ValueConverter.wmi(dataRow3[StringLookup.alk(-374601142)]);
				string str7 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374572288)]);
				writer.dly(RecordWriter.BatchKind.INSERT, StringLookup.alk(-374817776));
				writer.dlz(StringLookup.alk(-374597164), ValueConverter.wmh(dataRow3[StringLookup.alk(-374597164)]));
				writer.dlz(StringLookup.alk(-374801315), ValueConverter.wmh(dataRow3[StringLookup.alk(-374801315)]));
				writer.dlz(StringLookup.alk(-374597610), empty);
				writer.dlz(StringLookup.alk(-374572288), this.detailCaption);
				writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(dataRow3[StringLookup.alk(-374550112)]));
				writer.dlz(StringLookup.alk(-374521626), ValueConverter.wmh(dataRow3[StringLookup.alk(-374521626)]));
				writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(dataRow3[StringLookup.alk(-374601142)]));
				writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(dataRow3[StringLookup.alk(-374550140)]));
				writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(dataRow3[StringLookup.alk(-374550213)]));
				writer.dlz(StringLookup.alk(-374817084), num);
				writer.dlz(StringLookup.alk(-374817068), empty3);
				writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(dataRow3[StringLookup.alk(-374600381)]));
				writer.dlz(StringLookup.alk(-374572788), DateTime.Now);
				writer.dlz();
				this.ledgerService.QueueStatusFlag(str5, ((Control)this.statusCombo).Text, str6, -1 * num7 * num, str7, ref writer);
			}
			else
			{
				// Any other marker, including the loaded one, keeps the stored values except the
				// two factor fields from ruleTable. The old and new quantities are still passed to
				// QueueValidateStatus.
				dataRow1 = ValueConverter.wlz(dataTables, StringLookup.alk(-374597164), empty1);
				string str8 = ValueConverter.wmh(dataRow1[StringLookup.alk(-374521626)]);
				ValueConverter.wmh(dataRow3[StringLookup.alk(-374521626)]);
				string str9 = ValueConverter.wmh(dataRow1[StringLookup.alk(-374550140)]);
				string str10 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374550140)]);
				double num8 = (double)ValueConverter.wmi(dataRow1[StringLookup.alk(-374601142)]);
				double num9 = (double)ValueConverter.wmi(dataRow3[StringLookup.alk(-374601142)]);
				string str11 = ValueConverter.wmh(dataRow3[StringLookup.alk(-374572288)]);
				double num10 = (double)ValueConverter.wmi(dataRow1[StringLookup.alk(-374817084)]);
				writer.dly(RecordWriter.BatchKind.UPDATE, StringLookup.alk(-374817776));
				writer.dlz(StringLookup.alk(-374817084), num);
				writer.dlz(StringLookup.alk(-374817068), empty3);
				writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), empty1, string.Empty);
				writer.dlz();
				this.ledgerService.QueueValidateStatus(str8, this.currentStatus, str9, num8 * num10, ((Control)this.statusCombo).Text, str10, -1 * num9 * num, str11, ref writer);
			}
		}
	}

	/// <summary>
	/// Fills the header from the stored document row, then loads the three child tables, switches
	/// to edit mode and locks some fields. A failed query returns before any field or flag changes.
	/// </summary>
	private void LoadDocument(string documentCode)
	{
		this.documentStore.uf(StringLookup.alk(-374780935));
		this.documentStore.uf(StringLookup.alk(-374598005), documentCode);
		DataTable dataTable = null;
		int num = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		// RecalculateAmounts returns early while isHeaderLocked is false, so the field assignments
		// below do not reprice any rows.
		this.isHeaderLocked = false;
		// LoadNewRecord runs even when no row comes back. An unknown code therefore leaves the
		// form as LoadNewRecord set it, and isHeaderLocked is still set to true at the end.
		this.LoadNewRecord();
		if (dataTable != null && dataTable.Rows.Count > 0)
		{
			this.codeEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374597610)]);
			this.accountEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374601691)]);
			// currentKey is read before the date, because the choice of date depends on it.
			this.currentKey = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374572288)]);
			this.statusCombo.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374817197)]);
			// When the document's key equals initialKey, the date shows today instead of the
			// stored value.
			if (!this.currentKey.Equals(this.initialKey))
			{
				this.documentDateEdit.EditValue = ValueConverter.tca(dataTable.Rows[0][StringLookup.alk(-374600762)]);
			}
			else
			{
				this.documentDateEdit.EditValue = DateTime.Now;
			}
			this.categoryLookUp.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374470548)]);
			this.ownerLookUp.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782681)]);
			this.agentCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782681)]);
			this.contactName = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782665)]);
			this.contactPhone = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782714)]);
			this.contactEmail = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782699)]);
			this.documentTypeComboBox.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374586843)]);
			this.amountEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374599582)]);
			this.departmentEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374600856)]);
			this.costEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374601676)]);
			this.totalEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802920)]);
			this.unitPriceEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374436580)]);
			this.quantityEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802824)]);
			this.quantityEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802824)]);
			this.discountEdit2.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802840)]);
			this.discountRate = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782734)]);
			this.taxRate = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782780)]);
			this.freightCharge = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782762)]);
			this.closingBalance = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782936)]);
			this.channelCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374802873)]);
			this.branchCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374802860)]);
			this.costCentre = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374803036)]);
			this.projectCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374803024)]);
			this.jobCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374803072)]);
			this.segmentOne = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782620)]);
			this.segmentTwo = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782604)]);
			this.segmentThree = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782652)]);
			this.filterCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374802961)]);
			this.discountAmount = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802949)]);
			this.lineTax = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802996)]);
			this.adjustmentAmount = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782633)]);
			this.lineOtherCharge = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374782808)]);
			// creditLimit is the sum of four stored amounts; for example, 10 + 5 + 0 + 2 gives 17.
			this.creditLimit = this.discountAmount + this.lineTax + this.adjustmentAmount + this.lineOtherCharge;
			this.approver = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782788)]);
			this.releaseNote = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782841)]);
			this.memoText = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782827)]);
			this.carrierCode = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782962)]);
			this.includeInactive = ValueConverter.wmm(dataTable.Rows[0][StringLookup.alk(-374803178)]);
			this.memoEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374429475)]);
			// lastCategory keeps the loaded category as text for later comparison.
			this.lastCategory = Convert.ToString(this.categoryLookUp.EditValue);
			// If the conversion or cast fails, documentDate keeps its previous value and loading
			// continues.
			try
			{
				this.documentDate = (DateTime)ValueConverter.tca(dataTable.Rows[0][StringLookup.alk(-374803193)]);
			}
			catch (Exception)
			{
			}
			this.ReadCurrentValues();
			// currentStatus is captured after statusCombo has been set. BuildStockEntries posts
			// reversals of stored quantities under this value.
			this.currentStatus = ((Control)this.statusCombo).Text;
			// The child tables load in this order after the header. Each one returns early on its
			// own query failure without stopping the others.
			this.LoadSubLines(documentCode);
			this.LoadLines(documentCode);
			this.LoadDetailRows(documentCode);
			// editState is set before ApplyModeButtons so the buttons reflect edit mode.
			this.editState = ValueConverter.EditMode.Edit;
			this.ApplyModeButtons();
			double num1 = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374862052)]);
			double num2 = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374861974)]);
			// When the two stored amounts add up to more than zero, category, type and amount
			// become read-only and two buttons are disabled. Values of 0 and 0 leave them
			// editable.
			if (num1 + num2 > 0)
			{
				((DevExpress.XtraEditors.Repository.RepositoryItem)this.categoryLookUp.Properties).ReadOnly = true;
				((Control)this.addButton).Enabled = false;
				((DevExpress.XtraEditors.Repository.RepositoryItem)this.documentTypeComboBox.Properties).ReadOnly = true;
				((DevExpress.XtraEditors.Repository.RepositoryItem)this.amountEdit.Properties).ReadOnly = true;
				((Control)this.firstButton).Enabled = false;
			}
			// The handler is called directly with null sender and arguments, so it must tolerate
			// nulls.
			this.OnGridSelectionChanged(null, null);
			// This sets amountEdit.Enabled from the type text, which is separate from the ReadOnly
			// flag set above.
			this.UpdateEditableState();
		}
		// Set even when no row was found, so later edits reprice rows again.
		this.isHeaderLocked = true;
	}

	/// <summary>
	/// Rebuilds ruleTable from the stored lines, marks each row as loaded, raises rowSequence to
	/// the highest number taken from a key, then binds the grid and calls Recalculate. When the
	/// query fails, the grid binding is left untouched too.
	/// </summary>
	private void LoadLines(string documentCode)
	{
		DataTable dataTable;
		int num;
		System.Data.DataRow dataRow;
		int num1 = 0;
		this.documentStore.uf(StringLookup.alk(-374781176));
		this.documentStore.uf(StringLookup.alk(-374598005), documentCode);
		dataTable = null;
		int num2 = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num2 > 0)
		{
			return;
		}
		this.BuildResultTable();
		if (dataTable != null)
		{
			for (num = 0; num < dataTable.Rows.Count; num++)
			{
				dataRow = this.ruleTable.NewRow();
				// rowSequence only grows here and is never reset: keys that give 3, 7 and 5 leave
				// it at 7 if it started lower.
				num1 = Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374597164)])));
				dataRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374597164)]);
				// The loaded marker means RecalculateAmounts later turns this row into an update
				// rather than an insert.
				dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				dataRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374521051)]);
				dataRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374572288)]);
				dataRow[StringLookup.alk(-374597320)] = ValueConverter.wmj(dataTable.Rows[num][StringLookup.alk(-374597320)]);
				dataRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374550112)]);
				dataRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374602098)]);
				dataRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374601142)]);
				dataRow[StringLookup.alk(-374446797)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374446797)]);
				dataRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374550140)]);
				dataRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374550213)]);
				dataRow[StringLookup.alk(-374521268)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374521268)]);
				dataRow[StringLookup.alk(-374782358)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374782358)]);
				dataRow[StringLookup.alk(-374782342)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374782342)]);
				dataRow[StringLookup.alk(-374782390)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374782390)]);
				dataRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374600381)]);
				dataRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374600381)]);
				dataRow[StringLookup.alk(-374436580)] = ValueConverter.wmi(dataTable.Rows[num][StringLookup.alk(-374436580)]);
				dataRow[StringLookup.alk(-374802553)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374802553)]);
				dataRow[StringLookup.alk(-374802452)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374802452)]);
				dataRow[StringLookup.alk(-374550727)] = ValueConverter.wmh(dataTable.Rows[num][StringLookup.alk(-374550727)]);
				this.ruleTable.Rows.Add(dataRow);
				if (num1 <= this.rowSequence)
				{
					continue;
				}
				this.rowSequence = num1;
			}
		}
		// Binding the grid to ruleTable is what lets RecalculateAmounts, which reads the grid's
		// DataSource, reprice these lines.
		this.dataGrid.DataSource = this.ruleTable;
		this.Recalculate();
		dataTable = null;
	}

	/// <summary>
	/// Rebuilds lookupTable after BuildDetailTable. Each stored sub-line is copied with its code
	/// and category taken from stored columns named differently from the local ones, and the row is
	/// marked as loaded.
	/// </summary>
	private void LoadSubLines(string documentCode)
	{
		this.documentStore.uf(StringLookup.alk(-374781395));
		this.documentStore.uf(StringLookup.alk(-374598005), documentCode);
		DataTable dataTable = null;
		int num = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.BuildDetailTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				System.Data.DataRow dataRow = this.lookupTable.NewRow();
				dataRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374780894)]);
				dataRow[StringLookup.alk(-374801493)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374781520)]);
				// Because these rows are marked as loaded, BuildLedgerEntries queues no audit
				// record for them until their marker changes.
				dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				dataRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374550112)]);
				dataRow[StringLookup.alk(-374851023)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374851023)]);
				this.lookupTable.Rows.Add(dataRow);
			}
		}
		dataTable = null;
	}

	/// <summary>
	/// Refills only the header controls from a query filtered by the code and detailCaption. Unlike
	/// LoadDocument, it leaves isHeaderLocked, editState and the tables alone, and it takes the
	/// status from a different stored column.
	/// </summary>
	private void LoadHeaderFields(string documentCode)
	{
		this.documentStore.uf(StringLookup.alk(-374783172));
		this.documentStore.uf(StringLookup.alk(-374598005), documentCode);
		this.documentStore.uf(StringLookup.alk(-374554116), this.detailCaption);
		DataTable dataTable = null;
		int num = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		if (dataTable != null && dataTable.Rows.Count > 0)
		{
			this.categoryLookUp.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374470548)]);
			this.ownerLookUp.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374782681)]);
			this.documentTypeComboBox.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374586843)]);
			this.amountEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374599582)]);
			this.statusCombo.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374802751)]);
			this.departmentEdit.EditValue = ValueConverter.wmh(dataTable.Rows[0][StringLookup.alk(-374600856)]);
			this.costEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374601676)]);
			this.totalEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802920)]);
			this.unitPriceEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374436580)]);
			this.quantityEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374802824)]);
			this.memoEdit.EditValue = ValueConverter.wmi(dataTable.Rows[0][StringLookup.alk(-374429475)]);
		}
	}

	/// <summary>
	/// Rebuilds detailTable after BuildHistoryTable, copying each stored detail row with the loaded
	/// marker. ValidateLines, BuildStockEntries and RecalculateAmounts later read these quantity,
	/// factor and price fields.
	/// </summary>
	private void LoadDetailRows(string documentCode)
	{
		this.documentStore.uf(StringLookup.alk(-374783577));
		this.documentStore.uf(StringLookup.alk(-374598005), documentCode);
		this.documentStore.uf(StringLookup.alk(-374477599), this.detailCaption);
		DataTable dataTable = null;
		int num = this.documentStore.uf(StringLookup.alk(-374597992), ref dataTable);
		if (num > 0)
		{
			return;
		}
		this.BuildHistoryTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				System.Data.DataRow dataRow = this.detailTable.NewRow();
				dataRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374597164)]);
				dataRow[StringLookup.alk(-374801315)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374801315)]);
				dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				dataRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374521051)]);
				// This local column comes from the same stored column that BuildStockEntries
				// passes to QueueStatusFlag when it reverses deleted rows.
				dataRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374819980)]);
				dataRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374550112)]);
				dataRow[StringLookup.alk(-374521626)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374521626)]);
				dataRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374602098)]);
				dataRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(dataTable.Rows[i][StringLookup.alk(-374601142)]);
				dataRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374550140)]);
				dataRow[StringLookup.alk(-374817084)] = ValueConverter.wmi(dataTable.Rows[i][StringLookup.alk(-374817084)]);
				dataRow[StringLookup.alk(-374817068)] = ValueConverter.wmh(dataTable.Rows[i][StringLookup.alk(-374817068)]);
				dataRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(dataTable.Rows[i][StringLookup.alk(-374550213)]);
				dataRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(dataTable.Rows[i][StringLookup.alk(-374600381)]);
				this.detailTable.Rows.Add(dataRow);
			}
		}
		dataTable = null;
	}

	/// <summary>
	/// Reprices every line and detail row from the current category, type and amount, marks them
	/// changed (rows still marked added stay added) so they are written on save, and refreshes
	/// totals; does nothing while a document is still loading.
	/// </summary>
	private void RecalculateAmounts()
	{
		double num;
		string empty;
		string empty1;
		double num1;
		DataTable dataSource = (DataTable)this.dataGrid.DataSource;
		empty = string.Empty;
		empty1 = string.Empty;
		num = 0;
		num1 = 0;
		// Does nothing while LoadDocument is filling the form; see the summary above.
		if (!this.isHeaderLocked)
		{
			return;
		}
		// UpdateEditableState runs before the null check, so the amount field's state is refreshed
		// even when no grid data is bound.
		this.UpdateEditableState();
		if (dataSource == null)
		{
			return;
		}
		foreach (System.Data.DataRow dataRow in dataSource.Rows)
		{
			dataRow.BeginEdit();
			empty = ValueConverter.wmh(dataRow[StringLookup.alk(-374550112)]);
			empty1 = ValueConverter.wmh(dataRow[StringLookup.alk(-374550140)]);
			num1 = (double)ValueConverter.wmi(dataRow[StringLookup.alk(-374601142)]);
			// The price depends on the row's item and unit fields, its quantity, and the header's
			// category, type and amount, so any change to these affects every row.
			num = this.ledgerService.FetchRoundedAmount(empty, Convert.ToString(this.categoryLookUp.EditValue), empty1, num1, ((Control)this.documentTypeComboBox).Text, Convert.ToDouble(this.amountEdit.EditValue));
			// Math.Round with an int digit count; AppSettings.UserName must be between 0 and 15,
			// or the call throws ArgumentOutOfRangeException.
			num = Math.Round(num, AppSettings.UserName);
			dataRow[StringLookup.alk(-374550213)] = num;
			// The line total applies the row's percentage to the price before multiplying by
			// quantity. For example, a price of 20 with 10 gives 20 - 2 = 18, and a quantity of 3
			// gives 54.
			dataRow[StringLookup.alk(-374600381)] = (num - (double)ValueConverter.wmi(dataRow[StringLookup.alk(-374521268)]) / 100 * num) * (double)ValueConverter.wmi(dataRow[StringLookup.alk(-374601142)]);
			if (!ValueConverter.wmh(dataRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
			}
			dataRow.EndEdit();
		}
		foreach (System.Data.DataRow dataRow1 in this.detailTable.Rows)
		{
			dataRow1.BeginEdit();
			empty = ValueConverter.wmh(dataRow1[StringLookup.alk(-374521626)]);
			empty1 = ValueConverter.wmh(dataRow1[StringLookup.alk(-374550140)]);
			num1 = (double)ValueConverter.wmi(dataRow1[StringLookup.alk(-374601142)]);
			num = this.ledgerService.FetchRoundedAmount(empty, Convert.ToString(this.categoryLookUp.EditValue), empty1, num1, ((Control)this.documentTypeComboBox).Text, Convert.ToDouble(this.amountEdit.EditValue));
			num = Math.Round(num, AppSettings.UserName);
			dataRow1[StringLookup.alk(-374550213)] = num;
			// Detail rows apply no percentage; the total is simply price times quantity.
			dataRow1[StringLookup.alk(-374600381)] = num * (double)ValueConverter.wmi(dataRow1[StringLookup.alk(-374601142)]);
			if (!ValueConverter.wmh(dataRow1[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				dataRow1[StringLookup.alk(-374597339)] = StringLookup.alk(-374597910);
			}
			dataRow1.EndEdit();
		}
		// Totals are recalculated only after both tables have been repriced.
		this.Recalculate();
		this.OnPercentEdited(null, null);
	}

	/// <summary>
	/// amountEdit is disabled exactly when the type text equals AppSettings.UserId; for any other
	/// text it is enabled.
	/// </summary>
	private void UpdateEditableState()
	{
		if (((Control)this.documentTypeComboBox).Text.Equals(AppSettings.UserId))
		{
			((Control)this.amountEdit).Enabled = false;
			return;
		}
		((Control)this.amountEdit).Enabled = true;
	}

	/// <summary>
	/// In New or Edit mode, saving can require a permission check. When confirm is true, the user
	/// is asked first. On success the document is marked Saved; on failure the writer's error text
	/// is shown.
	/// </summary>
	private void SaveDocument(bool confirm = false)
	{
		RecordWriter writer;
		bool flag;
		string str;
		string empty;
		string empty1;
		int num;
		// The permission check runs only in New or Edit mode and only when currentKey differs from
		// this constant. A refusal returns before anything else happens.
		if (this.editState == ValueConverter.EditMode.New || this.editState == ValueConverter.EditMode.Edit)
		{
			if (!this.currentKey.Equals(StringLookup.alk(-374772263)))
			{
				flag = this.permissionChecker.jzt(StringLookup.alk(-374769202), PermissionChecker.AccessLevel.ManageInventoryTransferIn, true);
				if (!flag)
				{
					return;
				}
			}
		}
		empty = string.Empty;
		num = 0;
		empty1 = ((Control)this.codeEdit).Text.Trim();
		str = ((Control)this.codeEdit).Text.Trim();
		// wlt is called with 0 here and then with increasing values, reaching 100 only on the
		// success paths.
		ValueConverter.wlt(0);
		// In a state other than None, New or Edit, the confirmation text stays empty.
		if (confirm)
		{
			if (this.editState == ValueConverter.EditMode.None)
			{
				empty = string.Format(StringLookup.alk(-374804756), str);
			}
			else if (this.editState == ValueConverter.EditMode.New || this.editState == ValueConverter.EditMode.Edit)
			{
				empty = string.Format(StringLookup.alk(-374517687), str);
			}
			if (System.Windows.Forms.MessageBox.Show(empty, AppInfo.ezh, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
		}
		// In None mode no writer is built. Only changeLog.wpn runs and the state moves to Saved.
		if (this.editState == ValueConverter.EditMode.None)
		{
			ValueConverter.wlt(50);
			this.changeLog.wpn(str);
			this.editState = ValueConverter.EditMode.Saved;
			this.ApplyModeButtons();
			ValueConverter.wlt(100);
		}
		else if (this.editState == ValueConverter.EditMode.New || this.editState == ValueConverter.EditMode.Edit)
		{
			// A fresh writer is used for each save and dropped once it has run.
			writer = new RecordWriter();
			string str1 = string.Empty;
			ValueConverter.wlt(30);
			// Queue order: the ledger command, the report and posted lines, then the two delete
			// batches keyed on the code column, one on detailKey and one on recordTypeCode.
			this.ledgerService.QueueSimpleCommand(empty1, this.detailCaption, StringLookup.alk(-374582255), ref writer);
			ValueConverter.wlt(50);
			this.AppendLinesToReport(empty1, ref writer);
			this.AppendPostedLines(empty1, ref writer);
			ValueConverter.wlt(60);
			writer.dly(RecordWriter.BatchKind.DELETE, this.detailKey);
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), empty1, string.Empty);
			writer.dlz();
			ValueConverter.wlt(80);
			writer.dly(RecordWriter.BatchKind.DELETE, this.recordTypeCode);
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), empty1, string.Empty);
			writer.dlz();
			// The out-string dly returns 0 on success; any other value sends str1 to the error
			// dialog.
			num = writer.dly(out str1);
			writer = null;
			if (num == 0)
			{
				// On success, open main windows are refreshed before the change is logged and the
				// state moves to Saved.
				this.RefreshOpenMainWindows();
				this.changeLog.wpn(str);
				this.editState = ValueConverter.EditMode.Saved;
				this.ApplyModeButtons();
				ValueConverter.wlt(100);
			}
			else
			{
				// On failure editState is left unchanged, so the user can try to save again.
				empty = string.Format(StringLookup.alk(-374804796), str);
				ErrorReporter.ShowTextDialog(empty, str1);
			}
		}
	}
}

/*
 * A DevExpress WinForms screen records one adjustment between an item's computed balance and a
 * quantity typed in by the user. The user picks a date, warehouse and source, types an item code
 * and presses Enter; LoadItem fills the item fields and LoadStockFigures supplies the balance;
 * each edit of the counted quantity then recomputes the difference and value. Saving first checks
 * that the serial rows match the difference, then adds the entry row, the serial records and a
 * status flag to one RecordWriter batch and submits it with a single call. The two serial
 * DataTables are shared with the detail dialogs, which fill them, and ResetForm recreates both.
 * _mode records whether there are unsaved edits, and closing in Edit or Add asks whether to save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class TransactionEntryForm : DevExpress.XtraEditors.XtraForm
{
	private DataAccess _dataAccess;

	private AllocationEngine _allocationEngine;

	private ConfigReader _configReader;

	private RecordGateway _gateway;

	private PermissionChecker _permissionChecker;

	private ReferenceUpdater2 _referenceUpdater;

	/// <summary>
	/// Serial rows for a positive difference. EntryEditorForm gets this same table instance,
	/// ValidateSerials counts its rows and QueueSerialRecords writes them on save.
	/// </summary>
	private DataTable _incomingSerials;

	/// <summary>
	/// Serial rows for a negative difference. CreditDialog gets this table, and the counting and
	/// queueing mirror _incomingSerials.
	/// </summary>
	private DataTable _outgoingSerials;

	private DocumentContext _documentContext = new DocumentContext();

	/// <summary>
	/// Table name passed to the call that runs the stock query in LoadStockFigures.
	/// </summary>
	private string _tableName = StringLookup.alk(-374820466);

	/// <summary>
	/// Document type shared by ReferenceUpdater2, the serial queries, both detail dialogs and the
	/// queued serial records.
	/// </summary>
	private string _documentType = StringLookup.alk(-374457184);

	/// <summary>
	/// Starts as Browse and returns to Browse after load and after a successful save. MarkEdited
	/// moves it to Edit, and in Edit or Add the close and change handlers ask whether to save.
	/// </summary>
	private ValueConverter.EditMode _mode;

	private System.ComponentModel.IContainer components;

	private PanelControl bottomPanel;

	private Panel closePanel;

	private SimpleButton closeButton;

	private SimpleButton saveButton;

	private DevExpress.XtraGrid.Views.Grid.GridView gridView;

	private TextEdit timeEdit;

	private TextEdit userEdit;

	private Timer clockTimer;

	private TextEdit officeEdit;

	private SimpleButton detailButton;

	private Panel headerPanel;

	private Panel sessionPanel;

	private LabelControl userLabel;

	private LabelControl timeLabel;

	private LabelControl warehouseLabel;

	private LookUpEdit warehouseLookUp;

	private LabelControl periodInfoLabel;

	private DateEdit dateEdit;

	private LabelControl dateLabel;

	private LabelControl sourceLabel;

	private ComboBoxEdit sourceCombo;

	private TextEdit itemCodeEdit;

	private LabelControl itemCodeLabel;

	private LabelControl countedQtyLabel;

	private TextEdit countedQtyEdit;

	private TextEdit itemNameEdit;

	private LabelControl itemNameLabel;

	private TextEdit systemQtyEdit;

	private LabelControl systemQtyLabel;

	private LabelControl unitLabel;

	private TextEdit unitEdit;

	private SimpleButton aboutButton;

	private LabelControl differenceLabel;

	private TextEdit differenceEdit;

	private TextEdit priceEdit;

	private TextEdit valueEdit;

	private TextEdit itemTypeEdit;

	private TextEdit itemInfoEdit;

	private Panel picturePanel;

	private LabelControl pictureCaptionLabel;

	private PictureEdit itemPicture;

	private TextEdit serialFlagEdit;

	/// <summary>
	/// InitializeComponent has to run first, because ApplyMode uses detailButton. The three data
	/// helpers all get the same connection setting.
	/// </summary>
	public TransactionEntryForm()
	{
		InitializeComponent();
		_dataAccess = new DataAccess(ConnectionSettings.pnh);
		_gateway = new RecordGateway(ConnectionSettings.pnh);
		_allocationEngine = new AllocationEngine(ConnectionSettings.pnh);
		_configReader = new ConfigReader();
		_permissionChecker = new PermissionChecker();
		_referenceUpdater = new ReferenceUpdater2(_documentType);
		_mode = ValueConverter.EditMode.Browse;
		ApplyMode();
	}

	/// <summary>
	/// _mode is set after ResetForm, so the form ends in Browse and closing straight after load
	/// shows no save prompt.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		ResetForm();
		_mode = ValueConverter.EditMode.Browse;
	}

	/// <summary>
	/// Both tables get the same five columns in the same order, and LoadSerialRows and
	/// QueueSerialRecords read them by those names. Recreating the tables drops any serials entered
	/// before.
	/// </summary>
	private void CreateSerialTables()
	{
		_incomingSerials = null;
		_incomingSerials = new DataTable(StringLookup.alk(-374537635));
		_incomingSerials.Columns.Add(StringLookup.alk(-374597164));
		_incomingSerials.Columns.Add(StringLookup.alk(-374801493));
		_incomingSerials.Columns.Add(StringLookup.alk(-374597339));
		_incomingSerials.Columns.Add(StringLookup.alk(-374550112));
		_incomingSerials.Columns.Add(StringLookup.alk(-374851023));
		_outgoingSerials = null;
		_outgoingSerials = new DataTable(StringLookup.alk(-374820486));
		_outgoingSerials.Columns.Add(StringLookup.alk(-374597164));
		_outgoingSerials.Columns.Add(StringLookup.alk(-374801493));
		_outgoingSerials.Columns.Add(StringLookup.alk(-374597339));
		_outgoingSerials.Columns.Add(StringLookup.alk(-374550112));
		_outgoingSerials.Columns.Add(StringLookup.alk(-374851023));
	}

	private string GetDocumentNumber()
	{
		return FormatDocumentNumber();
	}

	/// <summary>
	/// The number depends only on the prefix and dateEdit's value, so two saves with the same date
	/// value produce the same document number.
	/// </summary>
	private string FormatDocumentNumber()
	{
		string prefix = StringLookup.alk(-374820455);
		DateTime date = dateEdit.DateTime;
		return prefix + date.ToString(StringLookup.alk(-374820373));
	}

	/// <summary>
	/// Only Add and Browse change anything; in Edit and View detailButton keeps whatever state
	/// LoadItem gave it. Both cases handled here disable detailButton.
	/// </summary>
	private void ApplyMode()
	{
		switch (_mode)
		{
		case ValueConverter.EditMode.Add:
			detailButton.Enabled = false;
			SetWarehouseReadOnly(false);
			break;
		case ValueConverter.EditMode.Browse:
			detailButton.Enabled = false;
			ValueConverter.wlx(ValueConverter.tah);
			break;
		}
	}

	/// <summary>
	/// Recreates the serial tables, reloads the warehouse default and the source list, and clears
	/// every item field. Numeric editors get decimal zeros here, while OnCountedQtyChanged later
	/// stores doubles.
	/// </summary>
	private void ResetForm()
	{
		CreateSerialTables();
		_configReader = new ConfigReader();
		officeEdit.EditValue = AppSettings.buo;
		warehouseLookUp.EditValue = _configReader.kab(StringLookup.alk(-374574887));
		userEdit.EditValue = PermissionChecker.jzr;
		ValueConverter.wlx(ValueConverter.taf);
		_configReader.kac(warehouseLookUp, string.Empty);
		_allocationEngine.msy(sourceCombo);
		itemTypeEdit.EditValue = string.Empty;
		serialFlagEdit.EditValue = string.Empty;
		itemInfoEdit.EditValue = string.Empty;
		itemCodeEdit.EditValue = string.Empty;
		itemNameEdit.EditValue = string.Empty;
		unitEdit.EditValue = string.Empty;
		systemQtyEdit.EditValue = 0m;
		countedQtyEdit.EditValue = 0m;
		differenceEdit.EditValue = 0m;
		priceEdit.EditValue = 0m;
		valueEdit.EditValue = 0m;
		dateEdit.DateTime = DateTime.Today;
		detailButton.Enabled = false;
		ValueConverter.tca(systemQtyEdit);
		ValueConverter.tca(countedQtyEdit);
		ValueConverter.tca(differenceEdit);
		picturePanel.Visible = AppSettings.bwx;
		itemCodeEdit.Focus();
	}

	/// <summary>
	/// When the permission check returns true, the warehouse stays read-only whatever argument is
	/// passed; otherwise the argument decides.
	/// </summary>
	private void SetWarehouseReadOnly(bool readOnly)
	{
		if (_permissionChecker.jzt(StringLookup.alk(-374802446), PermissionChecker.AccessLevel.View, false))
		{
			warehouseLookUp.Properties.ReadOnly = true;
		}
		else
		{
			warehouseLookUp.Properties.ReadOnly = readOnly;
		}
	}

	/// <summary>
	/// The time of day is dropped and then one second is taken from the next midnight, so day D
	/// becomes D at 23:59:59, the last second of that day.
	/// </summary>
	private void ShowPeriodInfo()
	{
		DateTime periodEnd = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day);
		periodEnd = periodEnd.AddDays(1.0).AddSeconds(-1.0);
		periodInfoLabel.Text = StringLookup.alk(-374820534) + periodEnd.ToString();
	}

	/// <summary>
	/// Only Browse and View are promoted to Edit, so Add stays Add. ApplyMode does nothing for
	/// Edit.
	/// </summary>
	private void MarkEdited()
	{
		if (_mode == ValueConverter.EditMode.Browse || _mode == ValueConverter.EditMode.View)
		{
			_mode = ValueConverter.EditMode.Edit;
			ApplyMode();
		}
	}

	private string GetRepeatedClause()
	{
		string clause = string.Empty;
		return clause + StringLookup.alk(-374358724);
	}

	/// <summary>
	/// Joins the query text from lookup fragments with twelve copies of GetRepeatedClause between
	/// them. The source combo's text goes into the query string itself, so each source gives
	/// different query text, and it is also bound as a parameter in LoadStockFigures.
	/// </summary>
	private string BuildStockQuery()
	{
		string query = string.Empty;
		return query + StringLookup.alk(-374820618) + sourceCombo.Text + StringLookup.alk(-374821067) + GetRepeatedClause() + StringLookup.alk(-374821429) + GetRepeatedClause() + StringLookup.alk(-374778601) + GetRepeatedClause() + StringLookup.alk(-374822121) + GetRepeatedClause() + StringLookup.alk(-374822313) + GetRepeatedClause() + StringLookup.alk(-374822696) + GetRepeatedClause() + StringLookup.alk(-374823145) + GetRepeatedClause() + StringLookup.alk(-374823342) + GetRepeatedClause() + StringLookup.alk(-374823681) + GetRepeatedClause() + StringLookup.alk(-374824073) + GetRepeatedClause() + StringLookup.alk(-374824521) + GetRepeatedClause() + StringLookup.alk(-374824735) + GetRepeatedClause() + StringLookup.alk(-374776030) + StringLookup.alk(-374776147);
	}

	/// <summary>
	/// Gives the opening, incoming, outgoing and balance figures for one item as of the end of the
	/// selected day. All four are zero when no source is chosen, when the query call returns a code
	/// above zero, or when no row comes back. With several rows, the last row's values win.
	/// </summary>
	private void LoadStockFigures(string itemCode, out double opening, out double incoming, out double outgoing, out double balance)
	{
		DataTable result;
		int previousMonth;
		int previousYear;
		string query = string.Empty;
		opening = 0.0;
		incoming = 0.0;
		outgoing = 0.0;
		balance = 0.0;
		previousMonth = 0;
		previousYear = 0;
		int errorCode;
		// dayStart is midnight of the selected day, dayEnd is 23:59:59 of that day, and monthStart
		// is the first of the same month.
		DateTime dayStart = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day);
		DateTime dayEnd = dayStart.AddDays(1.0).AddSeconds(-1.0);
		DateTime monthStart = new DateTime(dayEnd.Year, dayEnd.Month, 1);
		// January rolls back to December of the previous year; any other month N becomes N-1 of
		// the same year, so month 5 gives month 4.
		if (dayEnd.Month == 1)
		{
			previousYear = dayEnd.Year - 1;
			previousMonth = 12;
		}
		else
		{
			previousYear = dayEnd.Year;
			previousMonth = dayEnd.Month - 1;
		}
		// With no source the query is not built; the user is warned and focus returns to the
		// combo.
		if (sourceCombo.Text.ToString().Equals(string.Empty))
		{
			MessageBox.Show(StringLookup.alk(-374776089), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			sourceCombo.Focus();
			opening = 0.0;
			incoming = 0.0;
			outgoing = 0.0;
			balance = 0.0;
		}
		else
		{
			// The query text is set first, then the seven named parameters, and the final call
			// with _tableName returns an error code and fills result.
			query = BuildStockQuery();
			_dataAccess.uf(query);
			_dataAccess.uf(StringLookup.alk(-374600425), monthStart);
			_dataAccess.uf(StringLookup.alk(-374600344), dayEnd);
			_dataAccess.uf(StringLookup.alk(-374776122), dayStart);
			_dataAccess.uf(StringLookup.alk(-374776107), previousMonth);
			_dataAccess.uf(StringLookup.alk(-374776281), previousYear);
			_dataAccess.uf(StringLookup.alk(-374586599), sourceCombo.Text);
			_dataAccess.uf(StringLookup.alk(-374554209), itemCode);
			result = null;
			errorCode = _dataAccess.uf(_tableName, ref result);
			if (errorCode > 0)
			{
				opening = 0.0;
				incoming = 0.0;
				outgoing = 0.0;
				balance = 0.0;
				return;
			}
			if (result != null)
			{
				foreach (DataRow row in result.Rows)
				{
					opening = ValueConverter.wmi(row[StringLookup.alk(-374404544)]);
					incoming = ValueConverter.wmi(row[StringLookup.alk(-374481678)]);
					outgoing = ValueConverter.wmi(row[StringLookup.alk(-374481722)]);
					balance = ValueConverter.wmi(row[StringLookup.alk(-374820545)]);
				}
				result = null;
			}
		}
	}

	/// <summary>
	/// Steps run in order: serial check, equal-quantity check, building the batch, submitting it,
	/// then reset on success or an error dialog on failure. The batch is built only when the item
	/// type text equals one lookup value; for any other type the method ends with no write and no
	/// message.
	/// </summary>
	private void SaveEntry()
	{
		RecordWriter batch;
		int resultCode = -1;
		string message = string.Empty;
		string entryId = string.Empty;
		string errorText = string.Empty;
		string itemCode = itemCodeEdit.Text;
		// The difference is read back from differenceEdit as OnCountedQtyChanged left it; it is
		// not recomputed here.
		double difference = Convert.ToDouble(differenceEdit.EditValue);
		double countedQty = Convert.ToDouble(countedQtyEdit.EditValue);
		double systemQty = Convert.ToDouble(systemQtyEdit.EditValue);
		string unit = unitEdit.Text;
		string itemType = itemTypeEdit.Text;
		// A result of 1 means ValidateSerials has already shown its message, so nothing is
		// written.
		int validation = ValidateSerials();
		if (validation == 1)
		{
			return;
		}
		string documentNumber = GetDocumentNumber();
		DateTime now = DateTime.Now;
		// An unchanged count (counted equal to system) is refused before any batch exists.
		if (countedQty == systemQty)
		{
			message = string.Format(StringLookup.alk(-374776296));
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			countedQtyEdit.Focus();
		}
		else
		{
			batch = new RecordWriter();
			if (itemType.Equals(StringLookup.alk(-374586809)) && countedQty != systemQty)
			{
				// The entry key joins the item code, the current tick count, the office text and
				// ValueConverter.wlr() with one separator, so two saves in the same tick would get
				// the same key.
				entryId = itemCode + StringLookup.alk(-374586280) + DateTime.Now.Ticks + StringLookup.alk(-374586280) + officeEdit.Text + StringLookup.alk(-374586280) + ValueConverter.wlr();
				batch.dly(RecordWriter.BatchKind.Insert, StringLookup.alk(-374820466));
				batch.dlz(StringLookup.alk(-374597164), entryId);
				batch.dlz(StringLookup.alk(-374776263), documentNumber);
				batch.dlz(StringLookup.alk(-374600762), now);
				batch.dlz(StringLookup.alk(-374550112), itemCode);
				batch.dlz(StringLookup.alk(-374566859), officeEdit.Text);
				batch.dlz(StringLookup.alk(-374550746), unitEdit.Text);
				batch.dlz(StringLookup.alk(-374820545), systemQty);
				batch.dlz(StringLookup.alk(-374820594), countedQty);
				batch.dlz(StringLookup.alk(-374820577), difference);
				batch.dlz(StringLookup.alk(-374550711), Convert.ToDouble(priceEdit.EditValue));
				batch.dlz(StringLookup.alk(-374436379), Convert.ToDouble(valueEdit.EditValue));
				batch.dlz(StringLookup.alk(-374587202), warehouseLookUp.EditValue);
				batch.dlz(StringLookup.alk(-374803104), ValueConverter.wlr());
				batch.dlz(StringLookup.alk(-374601723), userEdit.EditValue);
				batch.dlz(StringLookup.alk(-374572788), DateTime.Now);
				batch.dlz();
				// The sign of the difference decides which serial table is queued. A zero
				// difference adds only the entry row.
				if (difference > 0.0)
				{
					QueueSerialRecords(entryId, StringLookup.alk(-374776309), ref batch);
					_gateway.QueueStatusFlag(itemCode, sourceCombo.Text, unit, difference, itemType, ref batch);
				}
				else if (difference < 0.0)
				{
					QueueSerialRecords(entryId, StringLookup.alk(-374776318), ref batch);
					_gateway.QueueStatusFlag(itemCode, sourceCombo.Text, unit, difference, itemType, ref batch);
				}
				// A result of 0 makes the form return to Browse, confirm and reset. Any other
				// result calls MarkEdited, so a later close still asks to save, and shows
				// errorText in MessageForm.
				resultCode = batch.dly(out errorText);
				batch = null;
				if (resultCode == 0)
				{
					_mode = ValueConverter.EditMode.Browse;
					ApplyMode();
					message = string.Format(StringLookup.alk(-374777749));
					MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ResetForm();
					return;
				}
				MarkEdited();
				message = StringLookup.alk(-374776330);
				MessageForm errorForm = new MessageForm(message, errorText);
				errorForm.ShowDialog();
			}
		}
	}

	/// <summary>
	/// Returns 1 after showing a message when the serial count is wrong, and 0 otherwise. Items
	/// whose serial flag does not equal the lookup value always pass.
	/// </summary>
	private int ValidateSerials()
	{
		int quantity;
		int enteredCount;
		int errorCount = 0;
		int result = 0;
		string itemCode;
		string unit;
		double factor;
		string message = StringLookup.alk(-374803429);
		if (serialFlagEdit.Text.Equals(StringLookup.alk(-374582255)))
		{
			// The signed difference chooses which table to count; a zero difference counts 0 rows
			// and so passes.
			quantity = ValueConverter.wmj(differenceEdit.EditValue);
			itemCode = ValueConverter.wmh(itemCodeEdit.EditValue);
			unit = ValueConverter.wmh(unitEdit.EditValue);
			if (quantity > 0)
			{
				enteredCount = CountIncomingSerials();
			}
			else if (quantity < 0)
			{
				enteredCount = CountOutgoingSerials();
			}
			else
			{
				enteredCount = 0;
			}
			quantity = Math.Abs(quantity);
			// The required count is |difference| times the factor from FetchScaledValue for one
			// unit. Convert.ToInt32 rounds to the nearest integer, with halves going to even. For
			// example, a difference of -3 with factor 2 needs 6 rows in _outgoingSerials, and a
			// factor of 2.5 rounds to 2.
			factor = _gateway.FetchScaledValue(itemCode, unit, 1.0);
			quantity *= Convert.ToInt32(factor);
			if (quantity != enteredCount)
			{
				message = message + StringLookup.alk(-374855912) + itemCode + StringLookup.alk(-374584579) + ValueConverter.wmh(itemNameEdit.EditValue) + StringLookup.alk(-374803366);
				errorCount++;
			}
		}
		message += StringLookup.alk(-374803375);
		if (errorCount > 0)
		{
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Counting by iteration gives the same number as Rows.Count.
	/// </summary>
	private int CountIncomingSerials()
	{
		int count = 0;
		foreach (DataRow row in _incomingSerials.Rows)
		{
			count++;
		}
		return count;
	}

	private int CountOutgoingSerials()
	{
		int count = 0;
		foreach (DataRow row in _outgoingSerials.Rows)
		{
			count++;
		}
		return count;
	}

	/// <summary>
	/// Queues one record per serial row whose status column equals the compared lookup value.
	/// Incoming rows go to QueueLogEvent; outgoing rows go to QueueAuditRecord, which also receives
	/// the row's second column. Any other direction queues nothing.
	/// </summary>
	private void QueueSerialRecords(string entryId, string direction, ref RecordWriter batch)
	{
		string matchedId;
		string serialNumber;
		string documentNumber;
		if (direction.Equals(StringLookup.alk(-374776309)))
		{
			matchedId = string.Empty;
			serialNumber = string.Empty;
			documentNumber = GetDocumentNumber();
			foreach (DataRow row in _incomingSerials.Rows)
			{
				if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					// matchedId is set to entryId just before the comparison, so every row that
					// passes the status test is queued.
					matchedId = entryId;
					serialNumber = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
					if (entryId.Equals(matchedId))
					{
						_gateway.QueueLogEvent(serialNumber, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), entryId, documentNumber, _documentType, ref batch);
					}
				}
			}
			return;
		}
		if (!direction.Equals(StringLookup.alk(-374776318)))
		{
			return;
		}
		matchedId = string.Empty;
		serialNumber = string.Empty;
		documentNumber = GetDocumentNumber();
		foreach (DataRow row2 in _outgoingSerials.Rows)
		{
			if (!ValueConverter.wmh(row2[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				continue;
			}
			matchedId = entryId;
			serialNumber = ValueConverter.wmh(row2[StringLookup.alk(-374851023)]);
			if (entryId.Equals(matchedId))
			{
				_gateway.QueueAuditRecord(serialNumber, ValueConverter.wmh(row2[StringLookup.alk(-374550112)]), matchedId, ValueConverter.wmh(row2[StringLookup.alk(-374801493)]), documentNumber, _documentType, StringLookup.alk(-374582215), ref batch);
			}
		}
	}

	/// <summary>
	/// Adds rows read by key and document type to the table for the given direction, keeping any
	/// rows already there. The second column is left unset, and the status column gets a fixed
	/// lookup value. A query call that returns a code above zero leaves the table unchanged.
	/// </summary>
	private void LoadSerialRows(string key, string direction)
	{
		string query = string.Empty;
		DataTable result;
		if (direction.Equals(StringLookup.alk(-374776309)))
		{
			query = StringLookup.alk(-374776587);
			_dataAccess.uf(query);
			_dataAccess.uf(StringLookup.alk(-374525785), key);
			_dataAccess.uf(StringLookup.alk(-374804126), _documentType);
			result = null;
			if (_dataAccess.uf(StringLookup.alk(-374537635), ref result) > 0)
			{
				return;
			}
			if (result != null)
			{
				for (int i = 0; i < result.Rows.Count; i++)
				{
					DataRow dataRow = _incomingSerials.NewRow();
					dataRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374449950)]);
					dataRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
					dataRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374550112)]);
					dataRow[StringLookup.alk(-374851023)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374851023)]);
					_incomingSerials.Rows.Add(dataRow);
				}
			}
		}
		else if (direction.Equals(StringLookup.alk(-374776318)))
		{
			query = StringLookup.alk(-374776814);
			_dataAccess.uf(query);
			_dataAccess.uf(StringLookup.alk(-374525785), key);
			_dataAccess.uf(StringLookup.alk(-374804126), _documentType);
			result = null;
			if (_dataAccess.uf(StringLookup.alk(-374537635), ref result) > 0)
			{
				return;
			}
			if (result != null)
			{
				for (int i = 0; i < result.Rows.Count; i++)
				{
					DataRow dataRow2 = _outgoingSerials.NewRow();
					dataRow2[StringLookup.alk(-374597164)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374449950)]);
					dataRow2[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
					dataRow2[StringLookup.alk(-374550112)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374550112)]);
					dataRow2[StringLookup.alk(-374851023)] = ValueConverter.wmh(result.Rows[i][StringLookup.alk(-374851023)]);
					_outgoingSerials.Rows.Add(dataRow2);
				}
			}
		}
	}

	private void DiscardChanges(bool resetForm)
	{
	}

	/// <summary>
	/// SaveEntry runs between the two ValueConverter calls; the second one still runs when
	/// SaveEntry returns early.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		ValueConverter.tcb();
		SaveEntry();
		ValueConverter.tcc();
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		ValueConverter.tcb();
		DiscardChanges(true);
		ValueConverter.tcc();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Opens the serial dialog for the sign of the difference, passing the shared table and the
	/// required serial count from FetchScaledValue. A dialog that reports a change through wea() or
	/// wli() marks the form edited.
	/// </summary>
	private void OnDetailClick(object sender, EventArgs e)
	{
		string itemCode = string.Empty;
		string message = string.Empty;
		string description = string.Empty;
		string unit = string.Empty;
		string serialFlag = string.Empty;
		string itemType = string.Empty;
		double difference = 0.0;
		double factor = 0.0;
		try
		{
			itemCode = itemCodeEdit.Text;
			description = string.Empty;
			unit = unitEdit.Text;
			serialFlag = serialFlagEdit.Text;
			// The unboxing cast works only when EditValue holds a double. After ResetForm it holds
			// a decimal, so the catch leaves difference at 0 and itemType empty, and the method
			// falls through to the zero-difference message.
			difference = (double)differenceEdit.EditValue;
			itemType = itemTypeEdit.Text;
		}
		catch (Exception)
		{
		}
		if (itemCode.Equals(string.Empty))
		{
			message = string.Format(StringLookup.alk(-374805342));
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else if (serialFlag.Equals(StringLookup.alk(-374582079)))
		{
			message = string.Format(StringLookup.alk(-374805353));
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else if (difference > 0.0)
		{
			factor = _gateway.FetchScaledValue(itemCode, unit, difference);
			EntryEditorForm entryForm = new EntryEditorForm(itemCode, description, null, factor, _documentType, _incomingSerials);
			if (itemType.Equals(StringLookup.alk(-374598350)))
			{
				entryForm.web();
			}
			entryForm.ShowDialog();
			if (entryForm.wea())
			{
				MarkEdited();
			}
		}
		else if (difference < 0.0)
		{
			// The credit dialog receives the absolute difference and the current document number,
			// and then the office text through ssz.
			factor = _gateway.FetchScaledValue(itemCode, unit, Math.Abs(difference));
			CreditDialog creditDialog = new CreditDialog(itemCode, description, null, GetDocumentNumber(), factor, _documentType, _outgoingSerials);
			if (itemType.Equals(StringLookup.alk(-374598350)))
			{
				creditDialog.wlj();
			}
			creditDialog.ssz(officeEdit.Text);
			creditDialog.ShowDialog();
			if (creditDialog.wli())
			{
				MarkEdited();
			}
		}
		else
		{
			message = string.Format(StringLookup.alk(-374777159));
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Runs once a second, because the clock timer is enabled with a 1000 ms interval.
	/// </summary>
	private void OnClockTick(object sender, EventArgs e)
	{
		timeEdit.Text = DateTime.Now.ToString(StringLookup.alk(-374598738));
	}

	/// <summary>
	/// The serial check runs first and blocks closing even in Browse. Yes saves but still cancels
	/// the close, so the user must close again; No calls DiscardChanges and lets the form close.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		int validation = ValidateSerials();
		if (validation == 1)
		{
			e.Cancel = true;
			return;
		}
		if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(StringLookup.alk(-374777136), AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntry();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No)
			{
				DiscardChanges(false);
			}
		}
		ValueConverter.wlx(ValueConverter.taf);
	}

	private void OnDetailsChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	private void OnOptionChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	/// <summary>
	/// KeyPreview is on, so these keys reach the form before the focused editor. F11 saves only
	/// while saveButton is enabled, F12 is consumed and does nothing else, and Ctrl+End closes.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.F11:
			e.Handled = true;
			if (saveButton.Enabled)
			{
				OnSaveClick(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			break;
		case Keys.End:
			if (e.Control)
			{
				OnCloseClick(null, null);
			}
			break;
		}
	}

	/// <summary>
	/// Each focus-enter handler passes one ValueConverter value, or an empty string, to
	/// ValueConverter.wlx.
	/// </summary>
	private void OnInputEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbo);
	}

	private void OnLookupEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbp);
	}

	private void OnWarehouseEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbq);
	}

	private void OnButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbn);
	}

	private void OnDetailButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbn);
	}

	private void OnFieldEnterClearHint(object sender, EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}

	private void OnSaveButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}

	private void OnControlEnterClearHint(object sender, EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}

	private void OnCloseButtonEnter(object sender, EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}

	/// <summary>
	/// Cancel blocks the pending value change. Yes saves and then lets the change go ahead, and No
	/// lets it go ahead without saving.
	/// </summary>
	private void OnEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
	{
		if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(StringLookup.alk(-374777136), AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntry();
			}
			else if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}
	}

	/// <summary>
	/// Cancel here has the same effect as No, because nothing is held back.
	/// </summary>
	private void PromptSave()
	{
		if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(StringLookup.alk(-374777136), AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntry();
			}
		}
	}

	private void OnPromptSave(object sender, EventArgs e)
	{
		PromptSave();
	}

	private void OnSpin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		PromptSave();
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		ShowPeriodInfo();
	}

	/// <summary>
	/// Enter loads the item only when the code is not blank after trimming.
	/// </summary>
	private void OnItemCodeKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return && !itemCodeEdit.Text.Trim().Equals(string.Empty))
		{
			LoadItem();
		}
	}

	/// <summary>
	/// Accepts status 0 or 1 from LoadRecordDetailsSimple; any other status shows a message and
	/// leaves the fields as they were. The unit and price it returns are then replaced by
	/// FetchTextValue and FetchConvertedAmount.
	/// </summary>
	private void LoadItem()
	{
		string itemCode = string.Empty;
		string itemInfo = string.Empty;
		string itemName = string.Empty;
		string unit = string.Empty;
		double price = 0.0;
		string serialFlag = string.Empty;
		string itemType = string.Empty;
		string extraField1 = string.Empty;
		string extraField2 = string.Empty;
		double opening = 0.0;
		double incoming = 0.0;
		double outgoing = 0.0;
		double balance = 0.0;
		string code = itemCodeEdit.Text;
		countedQtyEdit.EditValue = Math.Abs(Convert.ToDouble(countedQtyEdit.EditValue));
		int status = _gateway.LoadRecordDetailsSimple(code, itemPicture, pictureCaptionLabel, ref itemCode, ref itemInfo, ref itemName, ref unit, ref price, ref serialFlag, ref itemType, ref extraField1, ref extraField2);
		if (status != 0 && status != 1)
		{
			MessageBox.Show(StringLookup.alk(-374778945), AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		itemCodeEdit.Text = itemCode;
		itemNameEdit.Text = itemName;
		itemInfoEdit.Text = itemInfo;
		serialFlagEdit.Text = serialFlag;
		unit = _gateway.FetchTextValue(itemCode);
		unitEdit.Text = unit;
		price = _gateway.FetchConvertedAmount(itemCode, unit, AppSettings.buq, 1.0);
		// priceEdit is set before countedQtyEdit, and systemQtyEdit before countedQtyEdit, so the
		// change handler sees the new price and a difference of balance minus balance, which is 0.
		LoadStockFigures(itemCode, out opening, out incoming, out outgoing, out balance);
		priceEdit.EditValue = price;
		itemTypeEdit.EditValue = itemType;
		systemQtyEdit.EditValue = balance;
		countedQtyEdit.EditValue = balance;
		// The detail button is enabled only for items whose serial flag matches the value
		// ValidateSerials checks.
		if (serialFlag.Equals(StringLookup.alk(-374582255)))
		{
			detailButton.Enabled = true;
		}
		else
		{
			detailButton.Enabled = false;
		}
		countedQtyEdit.Focus();
	}

	/// <summary>
	/// The difference is counted minus system, and the value is its absolute size times the price.
	/// For example, system 10, counted 7 and price 2.5 give a difference of -3 and a value of 7.5.
	/// </summary>
	private void OnCountedQtyChanged(object sender, EventArgs e)
	{
		double systemQty = Convert.ToDouble(systemQtyEdit.EditValue);
		double countedQty = Convert.ToDouble(countedQtyEdit.EditValue);
		double difference = 0.0;
		difference = countedQty - systemQty;
		differenceEdit.EditValue = difference;
		valueEdit.EditValue = Math.Abs(difference) * Convert.ToDouble(priceEdit.EditValue);
	}

	/// <summary>
	/// Enter only moves focus to the save button; the user still has to press it or use F11.
	/// </summary>
	private void OnCountedQtyKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			saveButton.Focus();
		}
	}

	/// <summary>
	/// Clearing the item code resets the whole form, serial tables included.
	/// </summary>
	private void OnItemCodeChanged(object sender, EventArgs e)
	{
		if (itemCodeEdit.Text.Trim().Equals(string.Empty))
		{
			ResetForm();
		}
	}

	private void OnFormShown(object sender, EventArgs e)
	{
		itemCodeEdit.Focus();
	}

	private void OnAboutClick(object sender, EventArgs e)
	{
		new AboutDialog().ShowDialog();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and lays out every control and wires the handlers. officeEdit, priceEdit, valueEdit,
	/// itemTypeEdit and serialFlagEdit are hidden but hold values that saving and serial validation
	/// read. The clock timer starts enabled at 1000 ms, and KeyPreview sends keys to OnFormKeyDown.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionEntryForm));
		detailButton = new SimpleButton();
		officeEdit = new TextEdit();
		userEdit = new TextEdit();
		timeEdit = new TextEdit();
		bottomPanel = new PanelControl();
		aboutButton = new SimpleButton();
		closePanel = new Panel();
		closeButton = new SimpleButton();
		gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		clockTimer = new Timer(components);
		headerPanel = new Panel();
		sourceLabel = new LabelControl();
		sourceCombo = new ComboBoxEdit();
		periodInfoLabel = new LabelControl();
		dateEdit = new DateEdit();
		dateLabel = new LabelControl();
		warehouseLabel = new LabelControl();
		warehouseLookUp = new LookUpEdit();
		sessionPanel = new Panel();
		userLabel = new LabelControl();
		timeLabel = new LabelControl();
		itemCodeEdit = new TextEdit();
		itemCodeLabel = new LabelControl();
		countedQtyLabel = new LabelControl();
		countedQtyEdit = new TextEdit();
		itemNameEdit = new TextEdit();
		itemNameLabel = new LabelControl();
		systemQtyEdit = new TextEdit();
		systemQtyLabel = new LabelControl();
		unitLabel = new LabelControl();
		unitEdit = new TextEdit();
		differenceLabel = new LabelControl();
		differenceEdit = new TextEdit();
		priceEdit = new TextEdit();
		valueEdit = new TextEdit();
		itemTypeEdit = new TextEdit();
		itemInfoEdit = new TextEdit();
		picturePanel = new Panel();
		pictureCaptionLabel = new LabelControl();
		itemPicture = new PictureEdit();
		serialFlagEdit = new TextEdit();
		saveButton = new SimpleButton();
		((System.ComponentModel.ISupportInitialize)officeEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)userEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)timeEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)bottomPanel).BeginInit();
		bottomPanel.SuspendLayout();
		closePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
		headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)sourceCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)warehouseLookUp.Properties).BeginInit();
		sessionPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)itemCodeEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)countedQtyEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)itemNameEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)systemQtyEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)unitEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)differenceEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)priceEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)valueEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)itemTypeEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)itemInfoEdit.Properties).BeginInit();
		picturePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)itemPicture.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)serialFlagEdit.Properties).BeginInit();
		SuspendLayout();
		detailButton.Location = new System.Drawing.Point(90, 348);
		detailButton.Name = StringLookup.alk(-374805908);
		detailButton.Size = new System.Drawing.Size(129, 24);
		detailButton.TabIndex = 16;
		detailButton.TabStop = false;
		detailButton.Text = StringLookup.alk(-374411595);
		detailButton.Click += new System.EventHandler(OnDetailClick);
		detailButton.Enter += new System.EventHandler(OnDetailButtonEnter);
		officeEdit.Location = new System.Drawing.Point(62, 58);
		officeEdit.Name = StringLookup.alk(-374599294);
		officeEdit.Size = new System.Drawing.Size(30, 20);
		officeEdit.TabIndex = 4;
		officeEdit.Visible = false;
		userEdit.Enabled = false;
		userEdit.Location = new System.Drawing.Point(62, 32);
		userEdit.Name = StringLookup.alk(-374598852);
		userEdit.Size = new System.Drawing.Size(63, 20);
		userEdit.TabIndex = 3;
		timeEdit.Enabled = false;
		timeEdit.Location = new System.Drawing.Point(62, 9);
		timeEdit.Name = StringLookup.alk(-374598864);
		timeEdit.Size = new System.Drawing.Size(63, 20);
		timeEdit.TabIndex = 1;
		bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		bottomPanel.Controls.Add(aboutButton);
		bottomPanel.Controls.Add(closePanel);
		bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		bottomPanel.Location = new System.Drawing.Point(0, 383);
		bottomPanel.Name = StringLookup.alk(-374598907);
		bottomPanel.Size = new System.Drawing.Size(832, 36);
		bottomPanel.TabIndex = 17;
		aboutButton.Image = ImageResources.GetImage055();
		aboutButton.Location = new System.Drawing.Point(12, 6);
		aboutButton.Name = StringLookup.alk(-374778982);
		aboutButton.Size = new System.Drawing.Size(142, 24);
		aboutButton.TabIndex = 0;
		aboutButton.TabStop = false;
		aboutButton.Text = StringLookup.alk(-374778906);
		aboutButton.Click += new System.EventHandler(OnAboutClick);
		closePanel.Controls.Add(closeButton);
		closePanel.Dock = System.Windows.Forms.DockStyle.Right;
		closePanel.Location = new System.Drawing.Point(730, 0);
		closePanel.Name = StringLookup.alk(-374598844);
		closePanel.Size = new System.Drawing.Size(102, 36);
		closePanel.TabIndex = 1;
		closeButton.Image = (System.Drawing.Image)resources.GetObject(StringLookup.alk(-374574413));
		closeButton.Location = new System.Drawing.Point(12, 6);
		closeButton.Name = StringLookup.alk(-374574434);
		closeButton.Size = new System.Drawing.Size(84, 24);
		closeButton.TabIndex = 0;
		closeButton.Text = StringLookup.alk(-374582789);
		closeButton.Click += new System.EventHandler(OnCloseClick);
		closeButton.Enter += new System.EventHandler(OnCloseButtonEnter);
		gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		gridView.Name = StringLookup.alk(-374598821);
		gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
		gridView.OptionsView.ShowGroupPanel = false;
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += new System.EventHandler(OnClockTick);
		headerPanel.Controls.Add(sourceLabel);
		headerPanel.Controls.Add(sourceCombo);
		headerPanel.Controls.Add(periodInfoLabel);
		headerPanel.Controls.Add(dateEdit);
		headerPanel.Controls.Add(dateLabel);
		headerPanel.Controls.Add(warehouseLabel);
		headerPanel.Controls.Add(warehouseLookUp);
		headerPanel.Controls.Add(sessionPanel);
		headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		headerPanel.Location = new System.Drawing.Point(0, 0);
		headerPanel.Name = StringLookup.alk(-374574119);
		headerPanel.Size = new System.Drawing.Size(832, 95);
		headerPanel.TabIndex = 0;
		sourceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		sourceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		sourceLabel.Location = new System.Drawing.Point(13, 63);
		sourceLabel.Name = StringLookup.alk(-374584190);
		sourceLabel.Size = new System.Drawing.Size(70, 13);
		sourceLabel.TabIndex = 5;
		sourceLabel.Text = StringLookup.alk(-374482283);
		sourceCombo.Location = new System.Drawing.Point(90, 60);
		sourceCombo.Name = StringLookup.alk(-374596331);
		sourceCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		sourceCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		sourceCombo.Size = new System.Drawing.Size(129, 20);
		sourceCombo.TabIndex = 6;
		periodInfoLabel.Appearance.ForeColor = System.Drawing.Color.Red;
		periodInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		periodInfoLabel.Location = new System.Drawing.Point(230, 17);
		periodInfoLabel.Name = StringLookup.alk(-374777572);
		periodInfoLabel.Size = new System.Drawing.Size(316, 13);
		periodInfoLabel.TabIndex = 2;
		periodInfoLabel.Text = StringLookup.alk(-374586280);
		dateEdit.EditValue = null;
		dateEdit.Location = new System.Drawing.Point(90, 12);
		dateEdit.Name = StringLookup.alk(-374777494);
		dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		dateEdit.Size = new System.Drawing.Size(129, 20);
		dateEdit.TabIndex = 1;
		dateEdit.EditValueChanged += new System.EventHandler(OnDateChanged);
		dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		dateLabel.Location = new System.Drawing.Point(14, 16);
		dateLabel.Name = StringLookup.alk(-374583815);
		dateLabel.Size = new System.Drawing.Size(70, 13);
		dateLabel.TabIndex = 0;
		dateLabel.Text = StringLookup.alk(-374599094);
		warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		warehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		warehouseLabel.Location = new System.Drawing.Point(14, 39);
		warehouseLabel.Name = StringLookup.alk(-374584007);
		warehouseLabel.Size = new System.Drawing.Size(71, 13);
		warehouseLabel.TabIndex = 3;
		warehouseLabel.Text = StringLookup.alk(-374602281);
		warehouseLookUp.Location = new System.Drawing.Point(90, 36);
		warehouseLookUp.Name = StringLookup.alk(-374596907);
		warehouseLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		warehouseLookUp.Properties.NullText = string.Empty;
		warehouseLookUp.Size = new System.Drawing.Size(129, 20);
		warehouseLookUp.TabIndex = 4;
		warehouseLookUp.Enter += new System.EventHandler(OnWarehouseEnter);
		sessionPanel.Controls.Add(userLabel);
		sessionPanel.Controls.Add(timeLabel);
		sessionPanel.Controls.Add(timeEdit);
		sessionPanel.Controls.Add(userEdit);
		sessionPanel.Controls.Add(officeEdit);
		sessionPanel.Dock = System.Windows.Forms.DockStyle.Right;
		sessionPanel.Location = new System.Drawing.Point(697, 0);
		sessionPanel.Name = StringLookup.alk(-374574404);
		sessionPanel.Size = new System.Drawing.Size(135, 95);
		sessionPanel.TabIndex = 8;
		userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		userLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		userLabel.Location = new System.Drawing.Point(5, 35);
		userLabel.Name = StringLookup.alk(-374599276);
		userLabel.Size = new System.Drawing.Size(51, 13);
		userLabel.TabIndex = 2;
		userLabel.Text = StringLookup.alk(-374599169);
		timeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		timeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		timeLabel.Location = new System.Drawing.Point(5, 12);
		timeLabel.Name = StringLookup.alk(-374599182);
		timeLabel.Size = new System.Drawing.Size(51, 13);
		timeLabel.TabIndex = 0;
		timeLabel.Text = StringLookup.alk(-374599094);
		itemCodeEdit.Location = new System.Drawing.Point(90, 126);
		itemCodeEdit.Name = StringLookup.alk(-374554297);
		itemCodeEdit.Properties.MaxLength = 46;
		itemCodeEdit.Properties.ValidateOnEnterKey = true;
		itemCodeEdit.Size = new System.Drawing.Size(129, 20);
		itemCodeEdit.TabIndex = 2;
		itemCodeEdit.EditValueChanged += new System.EventHandler(OnItemCodeChanged);
		itemCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(OnItemCodeKeyDown);
		itemCodeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		itemCodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		itemCodeLabel.Location = new System.Drawing.Point(20, 129);
		itemCodeLabel.Name = StringLookup.alk(-374549341);
		itemCodeLabel.Size = new System.Drawing.Size(63, 13);
		itemCodeLabel.TabIndex = 1;
		itemCodeLabel.Text = StringLookup.alk(-374554264);
		countedQtyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		countedQtyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		countedQtyLabel.Location = new System.Drawing.Point(20, 245);
		countedQtyLabel.Name = StringLookup.alk(-374573310);
		countedQtyLabel.Size = new System.Drawing.Size(63, 13);
		countedQtyLabel.TabIndex = 11;
		countedQtyLabel.Text = StringLookup.alk(-374778931);
		countedQtyEdit.Location = new System.Drawing.Point(90, 242);
		countedQtyEdit.Name = StringLookup.alk(-374778913);
		countedQtyEdit.Properties.Appearance.Options.UseTextOptions = true;
		countedQtyEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		countedQtyEdit.Properties.MaxLength = 46;
		countedQtyEdit.Properties.ValidateOnEnterKey = true;
		countedQtyEdit.Size = new System.Drawing.Size(129, 20);
		countedQtyEdit.TabIndex = 12;
		countedQtyEdit.EditValueChanged += new System.EventHandler(OnCountedQtyChanged);
		countedQtyEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(OnCountedQtyKeyDown);
		itemNameEdit.Location = new System.Drawing.Point(90, 152);
		itemNameEdit.Name = StringLookup.alk(-374554281);
		itemNameEdit.Properties.MaxLength = 46;
		itemNameEdit.Properties.ReadOnly = true;
		itemNameEdit.Properties.ValidateOnEnterKey = true;
		itemNameEdit.Size = new System.Drawing.Size(331, 20);
		itemNameEdit.TabIndex = 4;
		itemNameEdit.TabStop = false;
		itemNameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		itemNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		itemNameLabel.Location = new System.Drawing.Point(20, 155);
		itemNameLabel.Name = StringLookup.alk(-374584047);
		itemNameLabel.Size = new System.Drawing.Size(63, 13);
		itemNameLabel.TabIndex = 3;
		itemNameLabel.Text = StringLookup.alk(-374508779);
		systemQtyEdit.Location = new System.Drawing.Point(90, 216);
		systemQtyEdit.Name = StringLookup.alk(-374779089);
		systemQtyEdit.Properties.Appearance.Options.UseTextOptions = true;
		systemQtyEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		systemQtyEdit.Properties.MaxLength = 46;
		systemQtyEdit.Properties.ReadOnly = true;
		systemQtyEdit.Properties.ValidateOnEnterKey = true;
		systemQtyEdit.Size = new System.Drawing.Size(129, 20);
		systemQtyEdit.TabIndex = 10;
		systemQtyEdit.TabStop = false;
		systemQtyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		systemQtyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		systemQtyLabel.Location = new System.Drawing.Point(20, 219);
		systemQtyLabel.Name = StringLookup.alk(-374572992);
		systemQtyLabel.Size = new System.Drawing.Size(63, 13);
		systemQtyLabel.TabIndex = 9;
		systemQtyLabel.Text = StringLookup.alk(-374779104);
		unitLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		unitLabel.Location = new System.Drawing.Point(20, 181);
		unitLabel.Name = StringLookup.alk(-374602483);
		unitLabel.Size = new System.Drawing.Size(63, 13);
		unitLabel.TabIndex = 5;
		unitLabel.Text = StringLookup.alk(-374538287);
		unitEdit.EditValue = string.Empty;
		unitEdit.Location = new System.Drawing.Point(90, 178);
		unitEdit.Name = StringLookup.alk(-374542678);
		unitEdit.Properties.Appearance.Options.UseTextOptions = true;
		unitEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		unitEdit.Properties.MaxLength = 46;
		unitEdit.Properties.ReadOnly = true;
		unitEdit.Properties.ValidateOnEnterKey = true;
		unitEdit.Size = new System.Drawing.Size(129, 20);
		unitEdit.TabIndex = 6;
		unitEdit.TabStop = false;
		differenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		differenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		differenceLabel.Location = new System.Drawing.Point(20, 271);
		differenceLabel.Name = StringLookup.alk(-374573091);
		differenceLabel.Size = new System.Drawing.Size(63, 13);
		differenceLabel.TabIndex = 13;
		differenceLabel.Text = StringLookup.alk(-374779085);
		differenceEdit.Location = new System.Drawing.Point(90, 268);
		differenceEdit.Name = StringLookup.alk(-374779133);
		differenceEdit.Properties.Appearance.Options.UseTextOptions = true;
		differenceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		differenceEdit.Properties.MaxLength = 46;
		differenceEdit.Properties.ReadOnly = true;
		differenceEdit.Properties.ValidateOnEnterKey = true;
		differenceEdit.Size = new System.Drawing.Size(129, 20);
		differenceEdit.TabIndex = 14;
		differenceEdit.TabStop = false;
		priceEdit.Location = new System.Drawing.Point(292, 242);
		priceEdit.Name = StringLookup.alk(-374831331);
		priceEdit.Properties.Appearance.Options.UseTextOptions = true;
		priceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		priceEdit.Properties.MaxLength = 46;
		priceEdit.Properties.ValidateOnEnterKey = true;
		priceEdit.Size = new System.Drawing.Size(129, 20);
		priceEdit.TabIndex = 18;
		priceEdit.Visible = false;
		valueEdit.Location = new System.Drawing.Point(292, 268);
		valueEdit.Name = StringLookup.alk(-374831258);
		valueEdit.Properties.Appearance.Options.UseTextOptions = true;
		valueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		valueEdit.Properties.MaxLength = 46;
		valueEdit.Properties.ValidateOnEnterKey = true;
		valueEdit.Size = new System.Drawing.Size(129, 20);
		valueEdit.TabIndex = 19;
		valueEdit.Visible = false;
		itemTypeEdit.Location = new System.Drawing.Point(292, 216);
		itemTypeEdit.Name = StringLookup.alk(-374779119);
		itemTypeEdit.Properties.Appearance.Options.UseTextOptions = true;
		itemTypeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		itemTypeEdit.Properties.MaxLength = 46;
		itemTypeEdit.Properties.ReadOnly = true;
		itemTypeEdit.Properties.ValidateOnEnterKey = true;
		itemTypeEdit.Size = new System.Drawing.Size(129, 20);
		itemTypeEdit.TabIndex = 20;
		itemTypeEdit.Visible = false;
		itemInfoEdit.Location = new System.Drawing.Point(225, 126);
		itemInfoEdit.Name = StringLookup.alk(-374779037);
		itemInfoEdit.Properties.MaxLength = 46;
		itemInfoEdit.Properties.ReadOnly = true;
		itemInfoEdit.Properties.ValidateOnEnterKey = true;
		itemInfoEdit.Size = new System.Drawing.Size(196, 20);
		itemInfoEdit.TabIndex = 21;
		itemInfoEdit.TabStop = false;
		picturePanel.Controls.Add(pictureCaptionLabel);
		picturePanel.Controls.Add(itemPicture);
		picturePanel.Dock = System.Windows.Forms.DockStyle.Right;
		picturePanel.Location = new System.Drawing.Point(706, 95);
		picturePanel.Name = StringLookup.alk(-374512147);
		picturePanel.Size = new System.Drawing.Size(126, 288);
		picturePanel.TabIndex = 22;
		pictureCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		pictureCaptionLabel.Location = new System.Drawing.Point(10, 116);
		pictureCaptionLabel.Name = StringLookup.alk(-374806796);
		pictureCaptionLabel.Size = new System.Drawing.Size(4, 13);
		pictureCaptionLabel.TabIndex = 37;
		pictureCaptionLabel.Text = StringLookup.alk(-374586280);
		itemPicture.Location = new System.Drawing.Point(6, 6);
		itemPicture.Name = StringLookup.alk(-374511737);
		itemPicture.Properties.NullText = StringLookup.alk(-374511719);
		itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
		itemPicture.Properties.ReadOnly = true;
		itemPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
		itemPicture.Size = new System.Drawing.Size(115, 104);
		itemPicture.TabIndex = 0;
		serialFlagEdit.Location = new System.Drawing.Point(292, 190);
		serialFlagEdit.Name = StringLookup.alk(-374547460);
		serialFlagEdit.Properties.Appearance.Options.UseTextOptions = true;
		serialFlagEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		serialFlagEdit.Properties.MaxLength = 46;
		serialFlagEdit.Properties.ReadOnly = true;
		serialFlagEdit.Properties.ValidateOnEnterKey = true;
		serialFlagEdit.Size = new System.Drawing.Size(129, 20);
		serialFlagEdit.TabIndex = 23;
		serialFlagEdit.Visible = false;
		saveButton.Image = ImageResources.GetImage137();
		saveButton.Location = new System.Drawing.Point(90, 307);
		saveButton.Name = StringLookup.alk(-374573054);
		saveButton.Size = new System.Drawing.Size(129, 24);
		saveButton.TabIndex = 15;
		saveButton.Text = StringLookup.alk(-374779020);
		saveButton.Click += new System.EventHandler(OnSaveClick);
		saveButton.Enter += new System.EventHandler(OnSaveButtonEnter);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(832, 419);
		Controls.Add(serialFlagEdit);
		Controls.Add(picturePanel);
		Controls.Add(itemInfoEdit);
		Controls.Add(itemTypeEdit);
		Controls.Add(valueEdit);
		Controls.Add(priceEdit);
		Controls.Add(differenceLabel);
		Controls.Add(differenceEdit);
		Controls.Add(bottomPanel);
		Controls.Add(unitLabel);
		Controls.Add(detailButton);
		Controls.Add(unitEdit);
		Controls.Add(saveButton);
		Controls.Add(systemQtyLabel);
		Controls.Add(systemQtyEdit);
		Controls.Add(itemNameLabel);
		Controls.Add(itemNameEdit);
		Controls.Add(itemCodeEdit);
		Controls.Add(itemCodeLabel);
		Controls.Add(countedQtyLabel);
		Controls.Add(countedQtyEdit);
		Controls.Add(headerPanel);
		KeyPreview = true;
		Name = StringLookup.alk(-374779072);
		Text = StringLookup.alk(-374779221);
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
		Load += new System.EventHandler(OnFormLoad);
		Shown += new System.EventHandler(OnFormShown);
		KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
		((System.ComponentModel.ISupportInitialize)officeEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)userEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)timeEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)bottomPanel).EndInit();
		bottomPanel.ResumeLayout(false);
		closePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)gridView).EndInit();
		headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)sourceCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)warehouseLookUp.Properties).EndInit();
		sessionPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)itemCodeEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)countedQtyEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)itemNameEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)systemQtyEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)unitEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)differenceEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)priceEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)valueEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)itemTypeEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)itemInfoEdit.Properties).EndInit();
		picturePanel.ResumeLayout(false);
		picturePanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)itemPicture.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)serialFlagEdit.Properties).EndInit();
		ResumeLayout(false);
	}
}

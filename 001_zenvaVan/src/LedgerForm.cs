/*
 * Runs an entry screen where the user picks a date and warehouse and types item codes into a grid
 * backed by entryTable. Each accepted code fills its row with stock figures queried through
 * dataAccess, and a typed physical quantity yields the difference from the book quantity and its
 * value at the row's rate. Rows of one kind need per-unit detail rows in surplusTable or
 * shortageTable, which ValidateDetails checks before saving or closing. SaveEntries gathers its
 * writes into one RecordWriter batch. editMode decides when leaving or switching views first asks
 * to save, and savedCheck swaps the grid to a read-only view of the month's stored rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed class LedgerForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Used in strict sequence by each load: SetCommand, then AddParameter calls, then Fill. Fill
	/// returns a number that callers treat as failure when it is above zero.
	/// </summary>
	private DataAccess dataAccess;

	/// <summary>
	/// Only used by ResetForm, to fill warehouseCombo.
	/// </summary>
	private AllocationEngine allocationEngine;

	/// <summary>
	/// Recreated on every ResetForm. It supplies the default location value and binds
	/// locationLookup's list.
	/// </summary>
	private ConfigReader configReader;

	/// <summary>
	/// Looks up items by code and scales quantities. It also appends detail and status commands to
	/// a RecordWriter that the caller passes by ref, so they run in the caller's batch.
	/// </summary>
	private RecordGateway recordGateway;

	/// <summary>
	/// Hands the item found in EntryView_ValidatingEditor to the code branch of
	/// EntryView_CellValueChanged, which reads it and clears it. The two grid events must keep that
	/// order.
	/// </summary>
	private DocumentContext documentContext = new DocumentContext();

	/// <summary>
	/// Consulted only by SetLocationReadOnly, and it can force the location lookup read-only.
	/// </summary>
	private PermissionChecker permissionChecker;

	private ReferenceUpdater2 referenceUpdater;

	/// <summary>
	/// Backing table of entryGrid. CreateEntryTable replaces the instance, so each caller rebinds
	/// entryGrid.DataSource afterwards, as ResetForm and LoadSavedEntries do.
	/// </summary>
	private DataTable entryTable;

	/// <summary>
	/// Detail rows for entries whose difference is positive, matched to an entry by the
	/// document-number column. EntryEditorForm adds rows to this same instance, LoadDetails fills
	/// it from storage, and QueueDetailCommands writes its new rows.
	/// </summary>
	private DataTable surplusTable;

	/// <summary>
	/// Counterpart of surplusTable for negative differences. CreditDialog receives this instance
	/// and QueueDetailCommands writes its new rows through QueueAuditRecord.
	/// </summary>
	private DataTable shortageTable;

	/// <summary>
	/// Set to 0 whenever the entry table is rebuilt and incremented once per accepted code.
	/// </summary>
	private int rowCounter;

	/// <summary>
	/// Table name given to Fill for the stock and saved-entry loads, and target of the delete in
	/// DeleteButton_Click. The insert in SaveEntries looks up the same key directly.
	/// </summary>
	private string ledgerTableName = StringLookup.Get(-374820466);

	/// <summary>
	/// Passed to the detail queries, the gateway commands and both detail dialogs, so detail
	/// records are tied to this document type.
	/// </summary>
	private string documentType = StringLookup.Get(-374457184);

	/// <summary>
	/// Set by EntryView_InitNewRow when the grid starts its new-item row and cleared by
	/// EntryView_ValidateRow. EntryView_ValidatingEditor rejects a typed code unless it is true, so
	/// codes can only be entered on a new row.
	/// </summary>
	private bool isNewRow;

	/// <summary>
	/// Idle, Add, Edit or View. ApplyEditMode reflects it on the buttons. Closing, toggling
	/// savedCheck and ConfirmPendingChanges prompt to save only in Edit or Add.
	/// </summary>
	private ValueConverter.EditMode editMode;

	private IContainer components;

	private PanelControl buttonPanel;

	private Panel closePanel;

	private SimpleButton resetButton;

	private SimpleButton closeButton;

	private SimpleButton saveButton;

	private GridControl entryGrid;

	private GridView entryView;

	private GridView spareView;

	private TextEdit timeEdit;

	private TextEdit branchEdit;

	private GridColumn codeColumn;

	private GridColumn nameColumn;

	private GridColumn unitColumn;

	private SimpleButton printButton;

	private SimpleButton deleteButton;

	private GridColumn documentColumn;

	private GridColumn statusColumn;

	/// <summary>
	/// Enabled in InitializeComponent with a 1000 ms interval, so timeEdit shows the current time
	/// refreshed once a second.
	/// </summary>
	private System.Windows.Forms.Timer clockTimer;

	private TextEdit userCodeEdit;

	private SimpleButton detailsButton;

	private GridColumn kindColumn;

	private Panel bottomPanel;

	private Panel spacerPanel;

	private Panel topPanel;

	private Panel infoPanel;

	private LabelControl branchLabel;

	private LabelControl timeLabel;

	private RepositoryItemTextEdit codeEditor;

	private LabelControl locationLabel;

	private LookUpEdit locationLookup;

	private GridColumn bookQuantityColumn;

	private GridColumn physicalQuantityColumn;

	private GridColumn differenceColumn;

	private GridColumn rateColumn;

	private GridColumn valueColumn;

	private RepositoryItemTextEdit quantityEditor;

	/// <summary>
	/// When checked, the grid shows the stored rows for the selected month with editing switched
	/// off. When unchecked, it is an empty grid for new counts.
	/// </summary>
	private CheckEdit savedCheck;

	private LabelControl periodLabel;

	/// <summary>
	/// The selected day drives the period caption, the stock query's date range, the document key
	/// and the date part of each new document number.
	/// </summary>
	private DateEdit dateEdit;

	private LabelControl dateLabel;

	private GridColumn openingColumn;

	private GridColumn inwardColumn;

	private GridColumn outwardColumn;

	private LabelControl warehouseLabel;

	/// <summary>
	/// Its text is embedded in the stock query, passed as a query parameter, appended to new
	/// document numbers and passed with each status flag command.
	/// </summary>
	private ComboBoxEdit warehouseCombo;

	private GridColumn warehouseColumn;

	/// <summary>
	/// Holds the difference as it was when the row was loaded, or 0 for a row entered in this
	/// session. DeleteButton_Click reverses the status flag with the negative of this value.
	/// </summary>
	private GridColumn originalDifferenceColumn;

	private GridColumn dateColumn;

	private GridColumn categoryColumn;

	/// <summary>
	/// InitializeComponent must run first because ApplyEditMode touches the buttons it creates. In
	/// Idle, ApplyEditMode disables print and details and shows the idle hint.
	/// </summary>
	public LedgerForm()
	{
		InitializeComponent();
		dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
		allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		configReader = new ConfigReader();
		permissionChecker = new PermissionChecker();
		referenceUpdater = new ReferenceUpdater2(documentType);
		editMode = ValueConverter.EditMode.Idle;
		ApplyEditMode();
	}

	/// <summary>
	/// ResetForm builds the tables and binds the grid. editMode is then forced to Idle, which
	/// leaves the buttons as the constructor set them.
	/// </summary>
	private void LedgerForm_Load(object sender, EventArgs e)
	{
		ResetForm();
		editMode = ValueConverter.EditMode.Idle;
	}

	private string GetDocumentKey()
	{
		return BuildDocumentKey();
	}

	/// <summary>
	/// The key is the looked-up prefix followed by the selected date in the looked-up format. Every
	/// row saved for one date shares one key, and changing the date changes the key used by saves,
	/// deletes and dialogs.
	/// </summary>
	private string BuildDocumentKey()
	{
		string prefix = StringLookup.Get(-374820455);
		return prefix + dateEdit.DateTime.ToString(StringLookup.Get(-374820373));
	}

	/// <summary>
	/// Column names are the same lookups used as the grid columns' FieldName values, so the grid
	/// binds to them by name. Replacing the table drops any unsaved rows.
	/// </summary>
	private void CreateEntryTable()
	{
		entryTable = null;
		entryTable = new DataTable(StringLookup.Get(-374597183));
		entryTable.Columns.Add(StringLookup.Get(-374597164));
		entryTable.Columns.Add(StringLookup.Get(-374597339));
		entryTable.Columns.Add(StringLookup.Get(-374521051));
		entryTable.Columns.Add(StringLookup.Get(-374573728));
		entryTable.Columns.Add(StringLookup.Get(-374597320));
		entryTable.Columns.Add(StringLookup.Get(-374550112));
		entryTable.Columns.Add(StringLookup.Get(-374820356));
		entryTable.Columns.Add(StringLookup.Get(-374602098));
		entryTable.Columns.Add(StringLookup.Get(-374566859));
		entryTable.Columns.Add(StringLookup.Get(-374550746));
		// From here on the columns are typed double, so the unboxing cast in DetailsButton_Click
		// works on these cells. The ten columns added above without a type hold strings.
		entryTable.Columns.Add(StringLookup.Get(-374820404), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820386), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820561), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820545), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820594), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820577), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374820498), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374550711), typeof(double));
		entryTable.Columns.Add(StringLookup.Get(-374436379), typeof(double));
		// The last of twenty columns holds the entry date as DateTime, filled from dateEdit for
		// new rows and from storage for loaded rows.
		entryTable.Columns.Add(StringLookup.Get(-374597730), typeof(DateTime));
		rowCounter = 0;
	}

	/// <summary>
	/// Both tables get the same five string columns. The first is the document number that the
	/// count methods, QueueDetailCommands and RemoveRowsByKey match on. Rebuilding them drops every
	/// detail row not yet saved.
	/// </summary>
	private void CreateDetailTables()
	{
		surplusTable = null;
		surplusTable = new DataTable(StringLookup.Get(-374537635));
		surplusTable.Columns.Add(StringLookup.Get(-374597164));
		surplusTable.Columns.Add(StringLookup.Get(-374801493));
		surplusTable.Columns.Add(StringLookup.Get(-374597339));
		surplusTable.Columns.Add(StringLookup.Get(-374550112));
		surplusTable.Columns.Add(StringLookup.Get(-374851023));
		shortageTable = null;
		shortageTable = new DataTable(StringLookup.Get(-374820486));
		shortageTable.Columns.Add(StringLookup.Get(-374597164));
		shortageTable.Columns.Add(StringLookup.Get(-374801493));
		shortageTable.Columns.Add(StringLookup.Get(-374597339));
		shortageTable.Columns.Add(StringLookup.Get(-374550112));
		shortageTable.Columns.Add(StringLookup.Get(-374851023));
	}

	/// <summary>
	/// Add and Idle disable print and details, and Edit and View enable print. Only Add relaxes the
	/// location lock through SetLocationReadOnly(false). The details button is enabled separately,
	/// per selected row, in EntryView_SelectionChanged.
	/// </summary>
	private void ApplyEditMode()
	{
		switch (editMode)
		{
		case ValueConverter.EditMode.Add:
			printButton.Enabled = false;
			detailsButton.Enabled = false;
			resetButton.Image = ImageResources.GetImage008();
			resetButton.Text = StringLookup.Get(-374583887);
			SetLocationReadOnly(false);
			break;
		case ValueConverter.EditMode.Edit:
			printButton.Enabled = true;
			resetButton.Image = ImageResources.GetImage008();
			break;
		case ValueConverter.EditMode.View:
			printButton.Enabled = true;
			resetButton.Image = ImageResources.GetImage008();
			break;
		case ValueConverter.EditMode.Idle:
			printButton.Enabled = false;
			detailsButton.Enabled = false;
			resetButton.Image = ImageResources.GetImage008();
			// Only Idle shows a hint here. The other modes keep whatever hint the focused control
			// last set.
			ValueConverter.ShowHint(ValueConverter.HintIdle);
			break;
		}
	}

	/// <summary>
	/// The savedCheck cleared here stays unchecked when the date is set below, so
	/// DateEdit_EditValueChanged only refreshes the caption and does not reload stored rows.
	/// </summary>
	private void ResetForm()
	{
		configReader = new ConfigReader();
		savedCheck.Checked = false;
		userCodeEdit.EditValue = AppSettings.UserCode;
		// The stored default location is assigned before BindLookup loads the lookup's list.
		locationLookup.EditValue = configReader.ReadValue(StringLookup.Get(-374574887));
		// The grid is unbound before its tables are rebuilt and rebound at the end of this method,
		// so it never shows the discarded table.
		entryGrid.DataSource = null;
		branchEdit.EditValue = PermissionChecker.BranchId;
		ValueConverter.ShowHint(ValueConverter.HintDefault);
		configReader.BindLookup(locationLookup, string.Empty);
		allocationEngine.FillWarehouses(warehouseCombo);
		CreateEntryTable();
		CreateDetailTables();
		// Setting the date can raise DateEdit_EditValueChanged, which rebuilds the period caption
		// for today.
		dateEdit.DateTime = DateTime.Today;
		ValueConverter.FormatNumericEditor(quantityEditor);
		ValueConverter.FormatNumericColumn(openingColumn);
		ValueConverter.FormatNumericColumn(inwardColumn);
		ValueConverter.FormatNumericColumn(outwardColumn);
		ValueConverter.FormatNumericColumn(bookQuantityColumn);
		ValueConverter.FormatNumericColumn(physicalQuantityColumn);
		// bookQuantityColumn is formatted twice. The physical and difference columns get the same
		// numeric format, and quantityEditor formats typed quantities.
		ValueConverter.FormatNumericColumn(bookQuantityColumn);
		ValueConverter.FormatNumericColumn(differenceColumn);
		entryGrid.DataSource = entryTable;
		// Code entry starts enabled. EntryView_FocusedRowChanged and EntryView_SelectionChanged
		// then narrow it to the new-item row.
		codeColumn.OptionsColumn.AllowEdit = true;
	}

	/// <summary>
	/// A true result from CheckAccess forces the lookup read-only whatever readOnly says. Otherwise
	/// the argument decides.
	/// </summary>
	private void SetLocationReadOnly(bool readOnly)
	{
		bool restricted = permissionChecker.CheckAccess(StringLookup.Get(-374802446), PermissionChecker.AccessLevel.Edit, false);
		if (restricted)
		{
			locationLookup.Properties.ReadOnly = true;
		}
		else
		{
			locationLookup.Properties.ReadOnly = readOnly;
		}
	}

	private void SetCodeReadOnly(bool readOnly)
	{
	}

	/// <summary>
	/// The selected day is rebuilt at midnight, then one day minus one second is added, so the
	/// caption shows the last second of that day, for example day D at 23:59:59. The check box
	/// caption gets the month name and year.
	/// </summary>
	private void UpdatePeriodCaption()
	{
		DateTime dateTime = dateEdit.DateTime;
		int year = dateTime.Year;
		dateTime = dateEdit.DateTime;
		int month = dateTime.Month;
		dateTime = dateEdit.DateTime;
		DateTime periodEnd = new DateTime(year, month, dateTime.Day);
		periodEnd = periodEnd.AddDays(1.0).AddSeconds(-1.0);
		periodLabel.Text = StringLookup.Get(-374820534) + periodEnd.ToString();
		CheckEdit checkEdit = savedCheck;
		string prefix = StringLookup.Get(-374820700);
		dateTime = dateEdit.DateTime;
		string monthName = ValueConverter.MonthName(dateTime.Month);
		string separator = StringLookup.Get(-374584579);
		dateTime = dateEdit.DateTime;
		checkEdit.Text = prefix + monthName + separator + dateTime.Year.ToString();
	}

	/// <summary>
	/// Only Idle and View are promoted to Edit. Add is left as it is, and Edit needs no change.
	/// </summary>
	private void MarkEdited()
	{
		if (editMode == ValueConverter.EditMode.Idle || editMode == ValueConverter.EditMode.View)
		{
			editMode = ValueConverter.EditMode.Edit;
			ApplyEditMode();
		}
	}

	/// <summary>
	/// Sums the value column over every row of the table bound to the grid, then marks the form
	/// edited. With no table bound it returns before marking anything.
	/// </summary>
	private void RecalculateTotal()
	{
		double total = 0.0;
		DataTable dataTable = (DataTable)entryGrid.DataSource;
		total = 0.0;
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow dataRow in dataTable.Rows)
		{
			total += ValueConverter.ToDouble(dataRow[StringLookup.Get(-374436379)]);
		}
		total = Math.Round(total, AppSettings.UserName);
		MarkEdited();
	}

	/// <summary>
	/// Returns one fixed looked-up fragment. BuildStockQuery repeats it between the query pieces.
	/// </summary>
	private string GetQueryFragment()
	{
		string fragment = string.Empty;
		return fragment + StringLookup.Get(-374358724);
	}

	private string BuildStockQuery()
	{
		// Single quotes in the warehouse text are doubled, as in a'b becoming a''b, so the text
		// stays inside a quoted literal in the query.
		string head = StringLookup.Get(-374820618) + warehouseCombo.Text.Replace("'", "''");
		string body = StringLookup.Get(-374821067);
		// The nesting only groups string concatenation, so the result equals a left-to-right join
		// of head, body and each piece with the fragment between them. Dates, period numbers,
		// warehouse and code are supplied as parameters by LoadStockFigures.
		return head + body + GetQueryFragment() + (StringLookup.Get(-374821429) + GetQueryFragment() + (StringLookup.Get(-374821644) + GetQueryFragment() + (StringLookup.Get(-374822121) + GetQueryFragment() + (StringLookup.Get(-374822313) + GetQueryFragment() + (StringLookup.Get(-374822696) + GetQueryFragment() + (StringLookup.Get(-374823145) + GetQueryFragment() + (StringLookup.Get(-374823342) + GetQueryFragment() + (StringLookup.Get(-374823681) + GetQueryFragment() + (StringLookup.Get(-374824073) + GetQueryFragment() + (StringLookup.Get(-374824521) + GetQueryFragment() + (StringLookup.Get(-374824735) + GetQueryFragment() + (StringLookup.Get(-374776030) + GetQueryFragment() + (StringLookup.Get(-374776147))))))))))))));
	}

	/// <summary>
	/// All four out values start at 0 and stay at 0 when the warehouse is empty, when Fill reports
	/// an error, or when no row comes back.
	/// </summary>
	private void LoadStockFigures(string code, out double opening, out double inward, out double outward, out double closing)
	{
		string query = string.Empty;
		opening = 0.0;
		inward = 0.0;
		outward = 0.0;
		closing = 0.0;
		int previousMonth = 0;
		int previousYear = 0;
		DateTime dateTime = dateEdit.DateTime;
		int year = dateTime.Year;
		dateTime = dateEdit.DateTime;
		int month = dateTime.Month;
		dateTime = dateEdit.DateTime;
		// selectedDate keeps midnight of the chosen day, and periodEnd becomes that day at
		// 23:59:59.
		DateTime periodEnd = new DateTime(year, month, dateTime.Day);
		DateTime selectedDate = periodEnd;
		periodEnd = periodEnd.AddDays(1.0).AddSeconds(-1.0);
		// The period starts on the first of the chosen month at midnight.
		DateTime periodStart = new DateTime(periodEnd.Year, periodEnd.Month, 1);
		// January wraps to December of the year before, so month 1 of year Y gives 12 and Y-1,
		// while month 7 of Y gives 6 and Y.
		if (periodEnd.Month == 1)
		{
			previousYear = periodEnd.Year - 1;
			previousMonth = 12;
		}
		else
		{
			previousYear = periodEnd.Year;
			previousMonth = periodEnd.Month - 1;
		}
		// Without a warehouse no query runs. The user is warned and focus moves to the combo.
		if (warehouseCombo.Text.ToString().Equals(string.Empty))
		{
			MessageBox.Show(StringLookup.Get(-374776089), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			warehouseCombo.Focus();
			opening = 0.0;
			inward = 0.0;
			outward = 0.0;
			closing = 0.0;
		}
		else
		{
			try
			{
				int selectedRow = entryView.GetSelectedRows()[0];
			}
			catch (Exception)
			{
			}
			// The parameters are added after SetCommand because each use of dataAccess starts from
			// the command it was last given.
			query = BuildStockQuery();
			dataAccess.SetCommand(query);
			dataAccess.AddParameter(StringLookup.Get(-374600425), periodStart);
			dataAccess.AddParameter(StringLookup.Get(-374600344), periodEnd);
			dataAccess.AddParameter(StringLookup.Get(-374776122), selectedDate);
			dataAccess.AddParameter(StringLookup.Get(-374776107), previousMonth);
			dataAccess.AddParameter(StringLookup.Get(-374776281), previousYear);
			dataAccess.AddParameter(StringLookup.Get(-374586599), warehouseCombo.Text);
			dataAccess.AddParameter(StringLookup.Get(-374554209), code);
			DataTable result = null;
			// A result above zero is treated as failure, and the figures are reset to zero.
			int error = dataAccess.Fill(ledgerTableName, ref result);
			if (error > 0)
			{
				opening = 0.0;
				inward = 0.0;
				outward = 0.0;
				closing = 0.0;
			}
			else if (result != null)
			{
				// If several rows come back, each overwrites the figures, so the last row's values
				// are returned.
				foreach (DataRow row in result.Rows)
				{
					ValueConverter.ToText(row[StringLookup.Get(-374537635)]);
					opening = ValueConverter.ToDouble(row[StringLookup.Get(-374404544)]);
					inward = ValueConverter.ToDouble(row[StringLookup.Get(-374481678)]);
					outward = ValueConverter.ToDouble(row[StringLookup.Get(-374481722)]);
					closing = ValueConverter.ToDouble(row[StringLookup.Get(-374820545)]);
				}
				result = null;
			}
		}
	}

	/// <summary>
	/// Steps: validate detail counts, queue commands for qualifying rows, run the batch once, then
	/// clear the grid on success. When nothing qualifies, nothing is executed.
	/// </summary>
	private void SaveEntries()
	{
		if (entryGrid.DataSource == null)
		{
			return;
		}
		DataTable dataTable = (DataTable)entryGrid.DataSource;
		if (dataTable == null)
		{
			return;
		}
		string message = string.Empty;
		string errorText = string.Empty;
		int processed = 0;
		int queued = 0;
		// A result of 1 means ValidateDetails already showed which rows have the wrong number of
		// detail rows, so nothing is written.
		int result = ValidateDetails();
		if (result == 1)
		{
			return;
		}
		// One key and one timestamp are taken before the loop, so every row inserted in this batch
		// shares them.
		string documentKey = GetDocumentKey();
		DateTime now = DateTime.Now;
		RecordWriter writer = new RecordWriter();
		foreach (DataRow dataRow in dataTable.Rows)
		{
			string documentNo = ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]);
			string code = ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]);
			string status = ValueConverter.ToText(dataRow[StringLookup.Get(-374597339)]);
			double difference = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374820577)]);
			string kind = ValueConverter.ToText(dataRow[StringLookup.Get(-374521051)]);
			double physical = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374820594)]);
			double book = ValueConverter.ToDouble(dataRow[StringLookup.Get(-374820545)]);
			string unit = ValueConverter.ToText(dataRow[StringLookup.Get(-374550746)]);
			string category = ValueConverter.ToText(dataRow[StringLookup.Get(-374573728)]);
			// A row is written only if it has the new-row status set in
			// EntryView_CellValueChanged, its category equals one looked-up value, and its
			// physical and book quantities differ. Loaded rows carry another status and are
			// skipped.
			if (status.Equals(StringLookup.Get(-374597890)) && category.Equals(StringLookup.Get(-374586809)) && physical != book)
			{
				queued++;
				writer.BeginCommand(RecordWriter.BatchKind.Insert, StringLookup.Get(-374820466));
				writer.AddValue(StringLookup.Get(-374597164), documentNo);
				writer.AddValue(StringLookup.Get(-374776263), documentKey);
				writer.AddValue(StringLookup.Get(-374600762), now);
				writer.AddValue(StringLookup.Get(-374550112), code);
				writer.AddValue(StringLookup.Get(-374566859), ValueConverter.ToText(dataRow[StringLookup.Get(-374566859)]));
				writer.AddValue(StringLookup.Get(-374550746), ValueConverter.ToText(dataRow[StringLookup.Get(-374550746)]));
				writer.AddValue(StringLookup.Get(-374820545), book);
				writer.AddValue(StringLookup.Get(-374820594), physical);
				writer.AddValue(StringLookup.Get(-374820577), difference);
				writer.AddValue(StringLookup.Get(-374550711), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374550711)]));
				writer.AddValue(StringLookup.Get(-374436379), ValueConverter.ToDouble(dataRow[StringLookup.Get(-374436379)]));
				writer.AddValue(StringLookup.Get(-374587202), locationLookup.EditValue);
				writer.AddValue(StringLookup.Get(-374803104), ValueConverter.GetCurrentUser());
				writer.AddValue(StringLookup.Get(-374601723), branchEdit.EditValue);
				writer.AddValue(StringLookup.Get(-374572788), DateTime.Now);
				// The insert goes in before the detail and status commands for the same row, so
				// they follow it within the batch.
				writer.EndCommand();
				// The sign picks the detail table. A positive difference writes surplus rows, a
				// negative one writes shortage rows, and both then queue a status flag carrying
				// the signed difference.
				if (difference > 0.0)
				{
					QueueDetailCommands(documentNo, StringLookup.Get(-374776309), ref writer);
					recordGateway.QueueStatusFlag(code, warehouseCombo.Text, unit, difference, category, ref writer);
				}
				else if (difference < 0.0)
				{
					QueueDetailCommands(documentNo, StringLookup.Get(-374776318), ref writer);
					recordGateway.QueueStatusFlag(code, warehouseCombo.Text, unit, difference, category, ref writer);
				}
			}
			processed++;
			// Progress is reported against the full row count, so skipped rows advance it too.
			ValueConverter.ShowProgress(dataTable.Rows.Count, processed, 1, 100);
		}
		// With no qualifying row the writer is never executed, and the user is warned instead.
		if (queued == 0)
		{
			message = string.Format(StringLookup.Get(-374776296));
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// All queued commands run as one batch. A non-zero result comes with errorText, which is
		// shown in MessageForm below.
		result = writer.Execute(out errorText);
		writer = null;
		// The grid is cleared only on success. After a failed batch nothing was written, so the
		// entered counts and the edit mode stay for another save.
		if (result == 0)
		{
			editMode = ValueConverter.EditMode.Idle;
			ApplyEditMode();
			message = string.Format(StringLookup.Get(-374776409));
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			entryTable.Rows.Clear();
			return;
		}
		message = StringLookup.Get(-374776330);
		new MessageForm(message, errorText).ShowDialog();
	}

	/// <summary>
	/// Returns 1 after showing one message that lists every mismatched row, and 0 when all counts
	/// agree or when entryTable does not exist yet. Only rows whose kind equals one looked-up value
	/// are checked.
	/// </summary>
	private int ValidateDetails()
	{
		string message = string.Empty;
		string unit = string.Empty;
		string code = string.Empty;
		double factor = 0.0;
		int result = 0;
		int detailCount = 0;
		int quantity = 0;
		int mismatches = 0;
		if (entryTable == null)
		{
			return 0;
		}
		message = StringLookup.Get(-374803429);
		foreach (DataRow dataRow in entryTable.Rows)
		{
			quantity = 0;
			// Difference is read as an integer. The sign chooses which detail table to count, and
			// zero counts as needing no details.
			if (ValueConverter.ToText(dataRow[StringLookup.Get(-374521051)]).Equals(StringLookup.Get(-374582255)))
			{
				quantity = ValueConverter.ToInt(dataRow[StringLookup.Get(-374820577)]);
				code = ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]);
				unit = ValueConverter.ToText(dataRow[StringLookup.Get(-374550746)]);
				if (quantity > 0)
				{
					detailCount = CountSurplusDetails(ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]));
				}
				else if (quantity < 0)
				{
					detailCount = CountShortageDetails(ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]));
				}
				else
				{
					detailCount = 0;
				}
				// The required count is |difference| times the item's factor from
				// FetchScaledValue. For example, -3 with factor 12 needs 36 shortage rows.
				// Convert.ToInt32 rounds the factor to the nearest integer, with ties to even, so
				// 2.5 becomes 2.
				quantity = Math.Abs(quantity);
				factor = recordGateway.FetchScaledValue(code, unit, 1.0);
				quantity *= Convert.ToInt32(factor);
				// A zero difference passes only when no detail rows were counted, since both sides
				// are then 0.
				if (quantity != detailCount)
				{
					message = message + StringLookup.Get(-374855912) + code + StringLookup.Get(-374584579) + ValueConverter.ToText(dataRow[StringLookup.Get(-374602098)]) + StringLookup.Get(-374803366);
					mismatches++;
				}
			}
		}
		message += StringLookup.Get(-374803375);
		// The message gets its closing text before this check, but it is shown only when a
		// mismatch was found.
		if (mismatches > 0)
		{
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Linear scan comparing the document-number column with string.Equals, which is an exact,
	/// case-sensitive match.
	/// </summary>
	private int CountSurplusDetails(string documentNo)
	{
		int count = 0;
		foreach (DataRow dataRow in surplusTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]).Equals(documentNo))
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Same exact match as CountSurplusDetails, over shortageTable.
	/// </summary>
	private int CountShortageDetails(string documentNo)
	{
		int count = 0;
		foreach (DataRow dataRow in shortageTable.Rows)
		{
			if (ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]).Equals(documentNo))
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Appends commands for the detail rows of one entry to the caller's writer. Only rows still
	/// carrying the new-row status are queued, so details loaded from storage are not written
	/// again. A direction that matches neither value queues nothing.
	/// </summary>
	private void QueueDetailCommands(string documentNo, string direction, ref RecordWriter writer)
	{
		string rowDocumentNo = string.Empty;
		string documentKey = string.Empty;
		documentKey = GetDocumentKey();
		// Surplus rows are written through QueueLogEvent with the serial column, code and current
		// document key.
		if (direction.Equals(StringLookup.Get(-374776309)))
		{
			foreach (DataRow dataRow in surplusTable.Rows)
			{
				if (ValueConverter.ToText(dataRow[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
				{
					rowDocumentNo = ValueConverter.ToText(dataRow[StringLookup.Get(-374597164)]);
					string serial = ValueConverter.ToText(dataRow[StringLookup.Get(-374851023)]);
					if (documentNo.Equals(rowDocumentNo))
					{
						recordGateway.QueueLogEvent(serial, ValueConverter.ToText(dataRow[StringLookup.Get(-374550112)]), documentNo, documentKey, documentType, ref writer);
					}
				}
			}
			return;
		}
		// Shortage rows go through QueueAuditRecord, which also receives the detail row's second
		// column and a looked-up value.
		if (direction.Equals(StringLookup.Get(-374776318)))
		{
			foreach (DataRow dataRow2 in shortageTable.Rows)
			{
				if (ValueConverter.ToText(dataRow2[StringLookup.Get(-374597339)]).Equals(StringLookup.Get(-374597890)))
				{
					rowDocumentNo = ValueConverter.ToText(dataRow2[StringLookup.Get(-374597164)]);
					string serial = ValueConverter.ToText(dataRow2[StringLookup.Get(-374851023)]);
					if (documentNo.Equals(rowDocumentNo))
					{
						recordGateway.QueueAuditRecord(serial, ValueConverter.ToText(dataRow2[StringLookup.Get(-374550112)]), rowDocumentNo, ValueConverter.ToText(dataRow2[StringLookup.Get(-374801493)]), documentKey, documentType, StringLookup.Get(-374582215), ref writer);
					}
				}
			}
		}
	}

	/// <summary>
	/// Saved view hides the opening, inward and outward columns, blocks edits to code and physical,
	/// and removes the new-item row. Entry view restores all of these.
	/// </summary>
	private void ApplySavedView()
	{
		if (!savedCheck.Checked)
		{
			openingColumn.Visible = true;
			inwardColumn.Visible = true;
			outwardColumn.Visible = true;
			codeColumn.OptionsColumn.AllowEdit = true;
			physicalQuantityColumn.OptionsColumn.AllowEdit = true;
			entryView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		}
		else
		{
			openingColumn.Visible = false;
			inwardColumn.Visible = false;
			outwardColumn.Visible = false;
			codeColumn.OptionsColumn.AllowEdit = false;
			physicalQuantityColumn.OptionsColumn.AllowEdit = false;
			entryView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
		}
	}

	/// <summary>
	/// Stored rows are selected by year and month of dateEdit, not by documentKey. Each loaded row
	/// gets the loaded status, which colours it in EntryView_CustomDrawCell and locks the detail
	/// dialogs.
	/// </summary>
	private void LoadSavedEntries(string documentKey)
	{
		// Rows are cleared and the saved layout applied before the query, so a failed Fill leaves
		// an empty grid and the old detail tables.
		entryTable.Rows.Clear();
		ApplySavedView();
		DataTable result = null;
		string documentNo = string.Empty;
		string kind = string.Empty;
		double difference = 0.0;
		dataAccess.SetCommand(StringLookup.Get(-374776531));
		dataAccess.AddParameter(StringLookup.Get(-374526725), dateEdit.DateTime.Year);
		dataAccess.AddParameter(StringLookup.Get(-374526746), dateEdit.DateTime.Month);
		result = null;
		int error = dataAccess.Fill(ledgerTableName, ref result);
		if (error > 0)
		{
			return;
		}
		// The tables are rebuilt only after a successful Fill. The new entryTable is not yet the
		// grid's source, hence the rebinding at the end.
		CreateDetailTables();
		CreateEntryTable();
		if (result != null)
		{
			for (int i = 0; i < result.Rows.Count; i++)
			{
				DataRow dataRow = entryTable.NewRow();
				documentNo = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374597164)]);
				kind = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374521051)]);
				difference = ValueConverter.ToDouble(result.Rows[i][StringLookup.Get(-374820577)]);
				dataRow[StringLookup.Get(-374597164)] = documentNo;
				// The loaded status marks the row as already stored, so SaveEntries and
				// QueueDetailCommands skip it.
				dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
				dataRow[StringLookup.Get(-374521051)] = kind;
				dataRow[StringLookup.Get(-374573728)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374573728)]);
				dataRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374550112)]);
				dataRow[StringLookup.Get(-374602098)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374602098)]);
				dataRow[StringLookup.Get(-374566859)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374566859)]);
				dataRow[StringLookup.Get(-374550746)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374550746)]);
				dataRow[StringLookup.Get(-374820545)] = ValueConverter.ToDouble(result.Rows[i][StringLookup.Get(-374820545)]);
				dataRow[StringLookup.Get(-374820594)] = ValueConverter.ToDouble(result.Rows[i][StringLookup.Get(-374820594)]);
				dataRow[StringLookup.Get(-374820577)] = difference;
				dataRow[StringLookup.Get(-374550711)] = ValueConverter.ToDouble(result.Rows[i][StringLookup.Get(-374550711)]);
				dataRow[StringLookup.Get(-374436379)] = ValueConverter.ToDouble(result.Rows[i][StringLookup.Get(-374436379)]);
				dataRow[StringLookup.Get(-374597730)] = ValueConverter.ToDate(result.Rows[i][StringLookup.Get(-374597730)]);
				// The original difference starts equal to the stored difference, which
				// DeleteButton_Click later reverses.
				dataRow[StringLookup.Get(-374820498)] = difference;
				entryTable.Rows.Add(dataRow);
				// Detail rows are fetched only for the kind that needs them, from the table
				// matching the difference's sign. A zero difference fetches none.
				if (kind.Equals(StringLookup.Get(-374582255)))
				{
					if (difference > 0.0)
					{
						LoadDetails(documentNo, StringLookup.Get(-374776309));
					}
					else if (difference < 0.0)
					{
						LoadDetails(documentNo, StringLookup.Get(-374776318));
					}
				}
			}
		}
		// Rebinding makes the grid show the table rebuilt above. editMode becomes Idle without
		// ApplyEditMode, so the buttons keep their state.
		entryGrid.DataSource = entryTable;
		editMode = ValueConverter.EditMode.Idle;
		result = null;
	}

	/// <summary>
	/// Appends stored detail rows for one document number to surplusTable or shortageTable without
	/// clearing them first. A failed Fill returns silently.
	/// </summary>
	private void LoadDetails(string documentNo, string direction)
	{
		if (direction.Equals(StringLookup.Get(-374776309)))
		{
			string query = StringLookup.Get(-374776587);
			dataAccess.SetCommand(query);
			dataAccess.AddParameter(StringLookup.Get(-374525785), documentNo);
			dataAccess.AddParameter(StringLookup.Get(-374804126), documentType);
			DataTable result = null;
			int error = dataAccess.Fill(StringLookup.Get(-374537635), ref result);
			if (error > 0)
			{
				return;
			}
			if (result != null)
			{
				for (int i = 0; i < result.Rows.Count; i++)
				{
					DataRow dataRow = surplusTable.NewRow();
					// The document-number column is filled from a different result column than the
					// one it is named after. Status is set to loaded so QueueDetailCommands skips
					// these rows.
					dataRow[StringLookup.Get(-374597164)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374449950)]);
					dataRow[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
					dataRow[StringLookup.Get(-374550112)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374550112)]);
					dataRow[StringLookup.Get(-374851023)] = ValueConverter.ToText(result.Rows[i][StringLookup.Get(-374851023)]);
					surplusTable.Rows.Add(dataRow);
				}
			}
		}
		else if (direction.Equals(StringLookup.Get(-374776318)))
		{
			string query = StringLookup.Get(-374776814);
			dataAccess.SetCommand(query);
			dataAccess.AddParameter(StringLookup.Get(-374525785), documentNo);
			dataAccess.AddParameter(StringLookup.Get(-374804126), documentType);
			DataTable result2 = null;
			int error = dataAccess.Fill(StringLookup.Get(-374537635), ref result2);
			if (error > 0)
			{
				return;
			}
			if (result2 != null)
			{
				for (int j = 0; j < result2.Rows.Count; j++)
				{
					DataRow dataRow2 = shortageTable.NewRow();
					dataRow2[StringLookup.Get(-374597164)] = ValueConverter.ToText(result2.Rows[j][StringLookup.Get(-374449950)]);
					dataRow2[StringLookup.Get(-374597339)] = StringLookup.Get(-374598350);
					dataRow2[StringLookup.Get(-374550112)] = ValueConverter.ToText(result2.Rows[j][StringLookup.Get(-374550112)]);
					dataRow2[StringLookup.Get(-374851023)] = ValueConverter.ToText(result2.Rows[j][StringLookup.Get(-374851023)]);
					shortageTable.Rows.Add(dataRow2);
				}
			}
		}
	}

	/// <summary>
	/// The serial number is reset before the confirmation, so it happens even when the user answers
	/// No. In Add mode neither branch runs, and only the savedCheck restore below takes effect.
	/// </summary>
	private void ResetEntries(bool confirm)
	{
		string message = string.Empty;
		string documentKey = GetDocumentKey();
		ValueConverter.SetSerialNumber(0);
		if (confirm)
		{
			message = string.Format(StringLookup.Get(-374776839), documentKey);
			if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		// ResetForm unchecks savedCheck, so the state is kept here and restored at the end.
		// Restoring a checked box raises SavedCheck_CheckedChanged, which reloads the stored rows.
		bool showSaved = savedCheck.Checked;
		// editMode is set to Idle before ResetForm unchecks savedCheck, so
		// SavedCheck_EditValueChanging does not prompt to save during the reset.
		if (editMode == ValueConverter.EditMode.Idle)
		{
			editMode = ValueConverter.EditMode.Idle;
			ApplyEditMode();
			ResetForm();
		}
		else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
		{
			editMode = ValueConverter.EditMode.Idle;
			ApplyEditMode();
			ResetForm();
		}
		savedCheck.Checked = showSaved;
	}

	/// <summary>
	/// Wait state is shown while SaveEntries runs. F11 reaches this handler with null arguments.
	/// </summary>
	private void SaveButton_Click(object sender, EventArgs e)
	{
		ValueConverter.BeginWait();
		SaveEntries();
		ValueConverter.EndWait();
	}

	private void ResetButton_Click(object sender, EventArgs e)
	{
		ValueConverter.BeginWait();
		ResetEntries(true);
		ValueConverter.EndWait();
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Deletes the selected row locally and in storage. With nothing selected, indexing the
	/// selection throws and the handler returns.
	/// </summary>
	private void DeleteButton_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string documentNo = string.Empty;
		string code = string.Empty;
		string message = string.Empty;
		RecordWriter writer;
		string documentKey;
		double difference;
		string kind = string.Empty;
		documentKey = string.Empty;
		message = string.Empty;
		difference = 0.0;
		double originalDifference = 0.0;
		string unit = string.Empty;
		string category = string.Empty;
		try
		{
			rowHandle = entryView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
			return;
		}
		code = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
		documentNo = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
		documentKey = GetDocumentKey();
		entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597339)).ToString();
		kind = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
		difference = Convert.ToDouble(entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374820577)));
		originalDifference = Convert.ToDouble(entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374820498)));
		unit = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550746)).ToString();
		category = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374573728)).ToString();
		if (code.Equals(string.Empty))
		{
			return;
		}
		// For the detail kind with a positive difference, a return of 2 from SaveCodedEntry blocks
		// the delete and shows an information message.
		if (kind.Equals(StringLookup.Get(-374582255)) && difference > 0.0 && recordGateway.SaveCodedEntry(documentKey, code, documentNo, documentType) == 2)
		{
			message = string.Format(StringLookup.Get(-374805239), code);
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			message = string.Format(StringLookup.Get(-374776977), code);
			if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The grid row and its detail rows are removed before the batch runs. The batch
				// result only decides whether an error dialog appears.
				entryView.DeleteRow(rowHandle);
				writer = new RecordWriter();
				string errorText = string.Empty;
				if (kind.Equals(StringLookup.Get(-374582255)))
				{
					if (difference > 0.0)
					{
						ValueConverter.RemoveRowsByKey(surplusTable, documentNo);
						recordGateway.QueueEntryCommand(documentKey, code, documentNo, documentType, ref writer);
					}
					else if (difference < 0.0)
					{
						ValueConverter.RemoveRowsByKey(shortageTable, documentNo);
						recordGateway.QueueCriteriaCommand(documentKey, documentNo, documentType, StringLookup.Get(-374582255), ref writer);
					}
				}
				// The status flag is reversed with the negated original difference, so 4 queues
				// -4. For a row entered in this session the original difference is 0, so 0 is
				// queued.
				recordGateway.QueueStatusFlag(code, warehouseCombo.Text, unit, -1.0 * originalDifference, category, ref writer);
				// The delete is matched on the document-number column, so it removes every stored
				// ledger row with that number.
				writer.BeginCommand(RecordWriter.BatchKind.Delete, ledgerTableName);
				writer.AddCondition(StringLookup.Get(-374597164), StringLookup.Get(-374582135), documentNo, string.Empty);
				writer.EndCommand();
				int result = writer.Execute(out errorText);
				writer = null;
				if (result != 0)
				{
					message = string.Format(StringLookup.Get(-374777023));
					ErrorReporter.ShowTextDialog(message, errorText);
				}
			}
		}
	}

	/// <summary>
	/// Opens the detail dialog matching the selected row's sign. If reading the row fails, the
	/// defaults stay: an empty code or a zero difference then lead to the messages below.
	/// </summary>
	private void DetailsButton_Click(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		string message = string.Empty;
		string kind = string.Empty;
		string documentNo = string.Empty;
		string unit = string.Empty;
		string status = string.Empty;
		double difference = 0.0;
		double quantity = 0.0;
		CreditDialog creditDialog;
		EntryEditorForm entryEditor;
		try
		{
			rowHandle = entryView.GetSelectedRows()[0];
			code = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
			documentNo = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
			unit = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550746)).ToString();
			kind = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
			difference = (double)entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374820577));
			status = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597339)).ToString();
		}
		catch (Exception)
		{
		}
		if (code.Equals(string.Empty))
		{
			message = string.Format(StringLookup.Get(-374805342));
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else if (kind.Equals(StringLookup.Get(-374582079)))
		{
			// Rows of this second looked-up kind get a message instead of a dialog.
			message = string.Format(StringLookup.Get(-374805353));
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else if (difference > 0.0)
		{
			// The dialog receives the difference scaled by FetchScaledValue and surplusTable
			// itself, so rows it adds land directly in the form's table.
			quantity = recordGateway.FetchScaledValue(code, unit, difference);
			entryEditor = new EntryEditorForm(code, documentNo, null, quantity, documentType, surplusTable);
			// Rows with the loaded status open with their entries locked.
			if (status.Equals(StringLookup.Get(-374598350)))
			{
				entryEditor.LockEntries();
			}
			entryEditor.ShowDialog();
			if (entryEditor.IsSaved())
			{
				MarkEdited();
			}
		}
		else if (difference < 0.0)
		{
			// Shortages pass the absolute difference, so -3 is scaled as 3. The dialog also gets
			// the current document key and the shortage table.
			quantity = recordGateway.FetchScaledValue(code, unit, Math.Abs(difference));
			creditDialog = new CreditDialog(code, documentNo, null, GetDocumentKey(), quantity, documentType, shortageTable);
			if (status.Equals(StringLookup.Get(-374598350)))
			{
				creditDialog.LockEntries();
			}
			creditDialog.SetUserCode(userCodeEdit.Text);
			creditDialog.ShowDialog();
			if (creditDialog.IsSaved())
			{
				MarkEdited();
			}
		}
		else
		{
			message = string.Format(StringLookup.Get(-374777159));
			MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Sets which cells may be edited and whether details can open for the first selected row. With
	/// no selection the handle stays -1 and is treated like the new-item row.
	/// </summary>
	private void EntryView_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		string kind = string.Empty;
		string status = string.Empty;
		try
		{
			rowHandle = entryView.GetSelectedRows()[0];
			if (rowHandle >= 0)
			{
				code = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
				kind = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374521051)).ToString();
				entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550140)).ToString();
			}
		}
		catch (Exception)
		{
		}
		try
		{
			if (rowHandle >= 0)
			{
				status = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597339)).ToString();
			}
		}
		catch (Exception)
		{
		}
		// Outside saved view, the new-item row may edit both code and physical. A row with the
		// new-row status may edit physical only, and any other status locks both.
		if (!savedCheck.Checked)
		{
			if (rowHandle < 0)
			{
				codeColumn.OptionsColumn.AllowEdit = true;
				physicalQuantityColumn.OptionsColumn.AllowEdit = true;
			}
			else if (!status.Equals(StringLookup.Get(-374597890)))
			{
				codeColumn.OptionsColumn.AllowEdit = false;
				physicalQuantityColumn.OptionsColumn.AllowEdit = false;
			}
			else
			{
				codeColumn.OptionsColumn.AllowEdit = false;
				physicalQuantityColumn.OptionsColumn.AllowEdit = true;
			}
		}
		else
		{
			codeColumn.OptionsColumn.AllowEdit = false;
			physicalQuantityColumn.OptionsColumn.AllowEdit = false;
		}
		// The details button needs a code and the detail kind. Code editing is switched off for
		// any selected row that has a code.
		if (code.Equals(string.Empty))
		{
			detailsButton.Enabled = false;
			return;
		}
		if (kind.Equals(StringLookup.Get(-374582255)))
		{
			detailsButton.Enabled = true;
		}
		else
		{
			detailsButton.Enabled = false;
		}
		codeColumn.OptionsColumn.AllowEdit = false;
	}

	/// <summary>
	/// Fires on each committed cell change, including those made by SetRowCellValue in this
	/// handler. Each pass branches on the column's field name, and every pass ends in MarkEdited.
	/// </summary>
	private void EntryView_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		object value = e.Value;
		double difference = 0.0;
		double rate = 0.0;
		double physical = 0.0;
		double quantity = 0.0;
		double previousDifference = 0.0;
		double stockValue = 0.0;
		double opening = 0.0;
		double inward = 0.0;
		double outward = 0.0;
		double closing = 0.0;
		double book = 0.0;
		string name = string.Empty;
		string unit = string.Empty;
		string documentNo = string.Empty;
		string kind = string.Empty;
		string code = string.Empty;
		string status = string.Empty;
		string category = string.Empty;
		DateTime dateTime = dateEdit.DateTime;
		int year = dateTime.Year;
		dateTime = dateEdit.DateTime;
		int month = dateTime.Month;
		dateTime = dateEdit.DateTime;
		DateTime periodEnd = new DateTime(year, month, dateTime.Day);
		DateTime selectedDate = periodEnd;
		periodEnd = periodEnd.AddDays(1.0).AddSeconds(-1.0);
		// A failed read leaves status empty, which the code branch treats as a fresh row.
		try
		{
			status = entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597339)).ToString();
		}
		catch (Exception)
		{
		}
		if (e.Column.FieldName.Equals(StringLookup.Get(-374550112)))
		{
			// These values were stored by EntryView_ValidatingEditor for the code just accepted.
			// Clearing them keeps a later change from reusing them.
			code = documentContext.GetCode();
			name = documentContext.GetName();
			unit = documentContext.GetUnit();
			kind = documentContext.GetKind();
			rate = documentContext.GetRate();
			quantity = documentContext.GetQuantity();
			category = documentContext.GetCategory();
			documentContext.Clear();
			// The rate from documentContext is replaced by FetchConvertedAmount for this code,
			// unit and user.
			rate = recordGateway.FetchConvertedAmount(code, unit, AppSettings.UserId, 1.0);
			LoadStockFigures(code, out opening, out inward, out outward, out closing);
			string newDocumentNo = string.Empty;
			rowCounter++;
			// The document number is the selected date in the document-key format, then the code,
			// then the warehouse text, each joined by a looked-up separator. The same code and
			// warehouse on the same date give the same number.
			newDocumentNo = selectedDate.ToString(StringLookup.Get(-374820373)) + StringLookup.Get(-374586280) + code + StringLookup.Get(-374586280) + warehouseCombo.Text;
			// Only a blank status gets the new-row status, so a row that already has one keeps it.
			if (status.Equals(string.Empty))
			{
				entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597890));
			}
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597164), newDocumentNo);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374602098), name);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374566859), warehouseCombo.EditValue);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550746), unit);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820404), opening);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820386), inward);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820561), outward);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820545), closing);
			// Physical starts equal to book. Setting it raises this handler for the physical
			// column, and because book was set just before, that nested pass computes a zero
			// difference and zero value.
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820594), closing);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820577), 0);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820498), 0);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374550711), rate);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436379), 0);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597730), dateEdit.DateTime);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374521051), kind);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374573728), category);
			if (kind.Equals(StringLookup.Get(-374582255)))
			{
				if (difference > 0.0)
				{
					LoadDetails(documentNo, StringLookup.Get(-374776309));
				}
				else if (difference < 0.0)
				{
					LoadDetails(documentNo, StringLookup.Get(-374776318));
				}
			}
			// Once a code is in place it cannot be retyped on this row.
			codeColumn.OptionsColumn.AllowEdit = false;
		}
		else if (e.Column.FieldName.Equals(StringLookup.Get(-374820594)))
		{
			try
			{
				// Any failure in this branch, such as a non-numeric value, is swallowed and leaves
				// the row's figures unchanged from that point on.
				physical = Convert.ToDouble(value);
				documentNo = entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)).ToString();
				previousDifference = Convert.ToDouble(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374820577)));
				book = Convert.ToDouble(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374820545)));
				// Difference is physical minus book, and its value is rate times the absolute
				// difference. For example, book 10, physical 7 and rate 2.5 give -3 and 7.5.
				difference = physical - book;
				rate = Convert.ToDouble(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550711)));
				stockValue = rate * Math.Abs(difference);
				entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374436379), stockValue);
				entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820577), difference);
				// Rows other than new ones get the edited status, which SaveEntries does not
				// write.
				if (!status.Equals(StringLookup.Get(-374597890)))
				{
					entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374597339), StringLookup.Get(-374597910));
				}
				kind = entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)).ToString();
				// When the sign moves away from negative, the shortage detail rows are dropped,
				// and when it moves away from positive, the surplus rows are dropped, so detail
				// rows never outlive the sign they were entered for.
				if (kind.Equals(StringLookup.Get(-374582255)))
				{
					if (previousDifference < 0.0)
					{
						if (difference >= 0.0)
						{
							ValueConverter.RemoveRowsByKey(shortageTable, documentNo);
						}
					}
					else if (previousDifference > 0.0 && difference <= 0.0)
					{
						ValueConverter.RemoveRowsByKey(surplusTable, documentNo);
					}
				}
			}
			catch (Exception)
			{
			}
		}
		MarkEdited();
	}

	/// <summary>
	/// Does nothing for rows without a code. Otherwise it marks the form edited on each change, and
	/// it touches the row only when the focused column is the warehouse field.
	/// </summary>
	private void EntryView_CellValueChanging(object sender, CellValueChangedEventArgs e)
	{
		string code = string.Empty;
		string fieldName = string.Empty;
		double book = 0.0;
		double physical = 0.0;
		double difference = 0.0;
		try
		{
			code = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			fieldName = entryView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (code.Equals(string.Empty))
		{
			return;
		}
		if (fieldName.Equals(StringLookup.Get(-374566859)))
		{
			e.Value.ToString();
			physical = Convert.ToDouble(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374820594)));
			difference = physical - book;
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820545), book);
			entryView.SetRowCellValue(e.RowHandle, StringLookup.Get(-374820577), difference);
		}
		MarkEdited();
	}

	/// <summary>
	/// A row without a code is invalid. EntryView_InvalidRowException then suppresses the grid's
	/// own error dialog.
	/// </summary>
	private void EntryView_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		double quantity = 0.0;
		string kind = string.Empty;
		string code = string.Empty;
		try
		{
			kind = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374521051)));
			code = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550112)));
			Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374550746)));
			Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringLookup.Get(-374597164)));
		}
		catch (Exception)
		{
		}
		// A looked-up key sequence is sent before the row is marked invalid.
		if (code.Equals(string.Empty))
		{
			SendKeys.Send(StringLookup.Get(-374598566));
			e.Valid = false;
		}
		if (kind.Equals(StringLookup.Get(-374582255)))
		{
			quantity = Math.Floor(quantity);
		}
		SetCodeReadOnly(true);
		// A negative handle is the new-item row, where a code may still be typed.
		if (e.RowHandle < 0)
		{
			codeColumn.OptionsColumn.AllowEdit = true;
		}
		// Clearing the flag means the next code typed must again start from a new row, as
		// EntryView_ValidatingEditor requires.
		isNewRow = false;
	}

	/// <summary>
	/// Validates only code-column edits. It resolves the typed text through the gateway, stores the
	/// item for EntryView_CellValueChanged, and rejects duplicates, unknown codes and code edits on
	/// existing rows.
	/// </summary>
	private void EntryView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string code = string.Empty;
		int rowHandle = -1;
		string input = string.Empty;
		string fieldName = string.Empty;
		int found;
		string message;
		double rate = 0.0;
		string alias = string.Empty;
		string name = string.Empty;
		string unit = string.Empty;
		string kind = string.Empty;
		string category = string.Empty;
		try
		{
			fieldName = entryView.FocusedColumn.FieldName;
			rowHandle = entryView.GetSelectedRows()[0];
			entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597339)).ToString();
			entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374550112)).ToString();
			entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597164)).ToString();
		}
		catch (Exception)
		{
		}
		if (fieldName.Equals(StringLookup.Get(-374550112)))
		{
			try
			{
				input = e.Value.ToString().Trim();
			}
			catch (Exception)
			{
			}
			// Empty input is accepted without any lookup.
			if (input.ToString().Equals(string.Empty))
			{
				return;
			}
			if (!isNewRow)
			{
				e.ErrorText = ValueConverter.MsgNotNewRow;
				e.Valid = false;
				return;
			}
			// Results 0 and 1 accept the input, and any other value rejects it and clears the
			// cell.
			found = recordGateway.FetchFirstRecordFields(input, ref code, ref alias, ref name, ref unit, ref rate, ref kind, ref category);
			if (found == 0 || found == 1)
			{
				documentContext.SetCode(code);
				documentContext.SetAlias(alias);
				documentContext.SetName(name);
				documentContext.SetUnit(unit);
				documentContext.SetKind(kind);
				documentContext.SetRate(rate);
				documentContext.SetCategory(category);
				// The unit set just above is replaced by FetchTextValue for the resolved code.
				documentContext.SetUnit(recordGateway.FetchTextValue(code));
				// A code already present in entryTable is rejected with a message naming it.
				bool duplicate = ValueConverter.ContainsValue(entryTable, StringLookup.Get(-374550112), code);
				if (duplicate)
				{
					message = string.Empty;
					message = string.Format(StringLookup.Get(-374777089), code);
					MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					SendKeys.Send(StringLookup.Get(-374598566));
					SendKeys.Send(StringLookup.Get(-374598566));
					e.Value = null;
					e.Valid = false;
				}
				// Both results store the gateway's code in the cell rather than the typed text.
				if (found == 0)
				{
					e.Value = code;
				}
				else
				{
					e.Value = code;
				}
			}
			else
			{
				SendKeys.Send(StringLookup.Get(-374598566));
				SendKeys.Send(StringLookup.Get(-374598566));
				e.ErrorText = ValueConverter.MsgInvalidCode;
				e.Value = null;
				e.Valid = false;
			}
		}
	}

	/// <summary>
	/// Runs once a second from clockTimer and writes the current time in the looked-up format.
	/// </summary>
	private void ClockTimer_Tick(object sender, EventArgs e)
	{
		timeEdit.Text = DateTime.Now.ToString(StringLookup.Get(-374598738));
	}

	/// <summary>
	/// Closing is blocked while detail counts mismatch. Otherwise pending edits are handled before
	/// the default hint is restored.
	/// </summary>
	private void LedgerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		int result = ValidateDetails();
		if (result == 1)
		{
			e.Cancel = true;
		}
		else
		{
			if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
			{
				DialogResult dialogResult = MessageBox.Show(StringLookup.Get(-374777136), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					// After saving, the close is still cancelled, so the form stays open and the
					// user closes it again.
					SaveEntries();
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
					// No discards the edits through ResetEntries without a second confirmation.
					ResetEntries(false);
				}
			}
			ValueConverter.ShowHint(ValueConverter.HintDefault);
		}
	}

	private void PrintButton_Click(object sender, EventArgs e)
	{
	}

	private void Editor_Changed(object sender, EventArgs e)
	{
		MarkEdited();
	}

	private void Editor_ValueChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	/// <summary>
	/// With KeyPreview on, the form sees keys before its controls. EntryGrid_KeyDown forwards keys
	/// here while the grid has focus. Return first sends a looked-up key sequence, then the switch
	/// handles the shortcuts.
	/// </summary>
	private void LedgerForm_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringLookup.Get(-374573042));
		}
		switch (e.KeyCode)
		{
		case Keys.F11:
			e.Handled = true;
			if (saveButton.Enabled)
			{
				SaveButton_Click(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (resetButton.Enabled)
			{
				ResetButton_Click(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && printButton.Enabled)
			{
				PrintButton_Click(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				CloseButton_Click(null, null);
			}
			break;
		// Keys.Next is Page Down. It moves focus into the grid, or from the grid to the delete
		// button.
		case Keys.Next:
			if (!entryGrid.Focused)
			{
				entryGrid.Focus();
			}
			else
			{
				deleteButton.Focus();
			}
			break;
		}
	}

	/// <summary>
	/// Delete removes the selected row through DeleteButton_Click, including its confirmation.
	/// Every other key goes to the form's shortcut handling.
	/// </summary>
	private void EntryGrid_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			DeleteButton_Click(null, null);
		}
		else
		{
			LedgerForm_KeyDown(sender, e);
		}
	}

	/// <summary>
	/// KeyPreview is off inside the grid so the grid receives keys first, and EntryGrid_KeyDown
	/// passes them on. EntryGrid_Leave turns it back on.
	/// </summary>
	private void EntryGrid_Enter(object sender, EventArgs e)
	{
		KeyPreview = false;
		ValueConverter.ShowHint(ValueConverter.HintGrid);
	}

	private void EntryGrid_Leave(object sender, EventArgs e)
	{
		KeyPreview = true;
	}

	private void DateEdit_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.HintDate);
	}

	private void TextField_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.HintText);
	}

	private void LocationLookup_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.HintLookup);
	}

	private void DeleteButton_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.HintButton);
	}

	private void DetailsButton_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(ValueConverter.HintButton);
	}

	/// <summary>
	/// Entering these controls clears the hint.
	/// </summary>
	private void Control_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void SaveButton_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void ResetButton_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void CloseButton_Enter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	/// <summary>
	/// NoAction suppresses the grid's own message for an invalid row. EntryView_ValidateRow has
	/// already reacted.
	/// </summary>
	private void EntryView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// Sets isNewRow only on the first initialisation of the new-item row, which has a negative
	/// handle. A real row handle clears it.
	/// </summary>
	private void EntryView_InitNewRow(object sender, InitNewRowEventArgs e)
	{
		string fieldName = string.Empty;
		fieldName = entryView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!isNewRow)
			{
				if (fieldName.Equals(StringLookup.Get(-374550112)))
				{
					SetCodeReadOnly(false);
				}
				isNewRow = true;
			}
		}
		else
		{
			isNewRow = false;
		}
	}

	private void EntryView_RowUpdated(object sender, RowObjectEventArgs e)
	{
	}

	/// <summary>
	/// Rows with the loaded status are painted YellowGreen. A failed read leaves status empty, so
	/// the cell keeps its normal colour.
	/// </summary>
	private void EntryView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		int rowHandle = e.RowHandle;
		string status = string.Empty;
		if (rowHandle >= 0)
		{
			try
			{
				status = entryView.GetRowCellValue(rowHandle, StringLookup.Get(-374597339)).ToString();
			}
			catch (Exception)
			{
			}
		}
		if (status.Equals(StringLookup.Get(-374598350)))
		{
			e.Appearance.BackColor = Color.YellowGreen;
		}
	}

	/// <summary>
	/// Runs after SavedCheck_EditValueChanging allows the change. Checking loads the month's stored
	/// rows, and unchecking empties the grid and restores the entry layout.
	/// </summary>
	private void SavedCheck_CheckedChanged(object sender, EventArgs e)
	{
		if (savedCheck.Checked)
		{
			LoadSavedEntries(GetDocumentKey());
		}
		else
		{
			entryTable.Rows.Clear();
			ApplySavedView();
		}
	}

	/// <summary>
	/// Asks to save pending edits before the view changes. Only Cancel vetoes the toggle. Yes
	/// saves, and the toggle goes ahead whatever the save result.
	/// </summary>
	private void SavedCheck_EditValueChanging(object sender, ChangingEventArgs e)
	{
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(StringLookup.Get(-374777136), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntries();
			}
			else if (dialogResult != DialogResult.No && dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
		}
		// Rows are cleared before the toggle happens, so unsaved entries are dropped on No.
		entryTable.Rows.Clear();
	}

	/// <summary>
	/// Asks to save pending edits, then empties the grid and leaves saved view. Cancel returns
	/// early and keeps the rows and the check state.
	/// </summary>
	private void ConfirmPendingChanges()
	{
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(StringLookup.Get(-374777136), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntries();
			}
			else if (dialogResult != DialogResult.No && dialogResult == DialogResult.Cancel)
			{
				return;
			}
		}
		entryTable.Rows.Clear();
		// Unchecking a checked box raises SavedCheck_EditValueChanging and
		// SavedCheck_CheckedChanged.
		savedCheck.Checked = false;
	}

	/// <summary>
	/// Changing the warehouse goes through ConfirmPendingChanges, since stock figures and document
	/// numbers depend on it.
	/// </summary>
	private void WarehouseCombo_Changed(object sender, EventArgs e)
	{
		ConfirmPendingChanges();
	}

	private void DateEdit_Spin(object sender, SpinEventArgs e)
	{
		ConfirmPendingChanges();
	}

	/// <summary>
	/// Refreshes the period caption. In saved view it reloads the stored rows for the new month.
	/// </summary>
	private void DateEdit_EditValueChanged(object sender, EventArgs e)
	{
		UpdatePeriodCaption();
		if (savedCheck.Checked)
		{
			LoadSavedEntries(GetDocumentKey());
		}
	}

	/// <summary>
	/// Turns off the grid's context menu.
	/// </summary>
	private void EntryView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// The code column is editable only on the new-item row, which has a negative handle.
	/// </summary>
	private void EntryView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			codeColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			codeColumn.OptionsColumn.AllowEdit = false;
		}
	}

	private void EntryView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		if (cellValue == null || cellValue == DBNull.Value)
		{
			return;
		}
		fieldName.Equals(StringLookup.Get(-374820594));
	}

	/// <summary>
	/// components holds clockTimer, so disposing it stops the timer with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout and wires every handler. The grid columns' FieldName values are the same
	/// lookups CreateEntryTable uses. Only the eleven columns given VisibleIndex 0 to 10 are set
	/// visible, and among them only code and physical are left editable.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LedgerForm));
		detailsButton = new SimpleButton();
		userCodeEdit = new TextEdit();
		deleteButton = new SimpleButton();
		branchEdit = new TextEdit();
		timeEdit = new TextEdit();
		entryGrid = new GridControl();
		entryView = new GridView();
		documentColumn = new GridColumn();
		statusColumn = new GridColumn();
		kindColumn = new GridColumn();
		categoryColumn = new GridColumn();
		codeColumn = new GridColumn();
		codeEditor = new RepositoryItemTextEdit();
		nameColumn = new GridColumn();
		unitColumn = new GridColumn();
		warehouseColumn = new GridColumn();
		dateColumn = new GridColumn();
		openingColumn = new GridColumn();
		inwardColumn = new GridColumn();
		outwardColumn = new GridColumn();
		bookQuantityColumn = new GridColumn();
		physicalQuantityColumn = new GridColumn();
		quantityEditor = new RepositoryItemTextEdit();
		differenceColumn = new GridColumn();
		rateColumn = new GridColumn();
		valueColumn = new GridColumn();
		originalDifferenceColumn = new GridColumn();
		buttonPanel = new PanelControl();
		printButton = new SimpleButton();
		resetButton = new SimpleButton();
		closePanel = new Panel();
		closeButton = new SimpleButton();
		saveButton = new SimpleButton();
		spareView = new GridView();
		clockTimer = new System.Windows.Forms.Timer(components);
		bottomPanel = new Panel();
		spacerPanel = new Panel();
		topPanel = new Panel();
		warehouseLabel = new LabelControl();
		warehouseCombo = new ComboBoxEdit();
		periodLabel = new LabelControl();
		dateEdit = new DateEdit();
		dateLabel = new LabelControl();
		savedCheck = new CheckEdit();
		locationLabel = new LabelControl();
		locationLookup = new LookUpEdit();
		infoPanel = new Panel();
		branchLabel = new LabelControl();
		timeLabel = new LabelControl();
		((ISupportInitialize)userCodeEdit.Properties).BeginInit();
		((ISupportInitialize)branchEdit.Properties).BeginInit();
		((ISupportInitialize)timeEdit.Properties).BeginInit();
		((ISupportInitialize)entryGrid).BeginInit();
		((ISupportInitialize)entryView).BeginInit();
		((ISupportInitialize)codeEditor).BeginInit();
		((ISupportInitialize)quantityEditor).BeginInit();
		((ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		closePanel.SuspendLayout();
		((ISupportInitialize)spareView).BeginInit();
		bottomPanel.SuspendLayout();
		topPanel.SuspendLayout();
		((ISupportInitialize)warehouseCombo.Properties).BeginInit();
		((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)dateEdit.Properties).BeginInit();
		((ISupportInitialize)savedCheck.Properties).BeginInit();
		((ISupportInitialize)locationLookup.Properties).BeginInit();
		infoPanel.SuspendLayout();
		SuspendLayout();
		detailsButton.Location = new Point(90, 6);
		detailsButton.Name = StringLookup.Get(-374805908);
		detailsButton.Size = new Size(81, 23);
		detailsButton.TabIndex = 1;
		detailsButton.TabStop = false;
		detailsButton.Text = StringLookup.Get(-374411595);
		detailsButton.Click += DetailsButton_Click;
		detailsButton.Enter += DetailsButton_Enter;
		userCodeEdit.Location = new Point(62, 58);
		userCodeEdit.Name = StringLookup.Get(-374599294);
		userCodeEdit.Size = new Size(30, 20);
		userCodeEdit.TabIndex = 4;
		userCodeEdit.Visible = false;
		deleteButton.Location = new Point(5, 6);
		deleteButton.Name = StringLookup.Get(-374598716);
		deleteButton.Size = new Size(81, 23);
		deleteButton.TabIndex = 0;
		deleteButton.TabStop = false;
		deleteButton.Text = StringLookup.Get(-374777223);
		deleteButton.Click += DeleteButton_Click;
		deleteButton.Enter += DeleteButton_Enter;
		branchEdit.Enabled = false;
		branchEdit.Location = new Point(62, 32);
		branchEdit.Name = StringLookup.Get(-374598852);
		branchEdit.Size = new Size(63, 20);
		branchEdit.TabIndex = 3;
		timeEdit.Enabled = false;
		timeEdit.Location = new Point(62, 9);
		timeEdit.Name = StringLookup.Get(-374598864);
		timeEdit.Size = new Size(63, 20);
		timeEdit.TabIndex = 1;
		entryGrid.Dock = DockStyle.Fill;
		entryGrid.Location = new Point(0, 95);
		entryGrid.MainView = entryView;
		entryGrid.Name = StringLookup.Get(-374599410);
		entryGrid.RepositoryItems.AddRange(new RepositoryItem[2] { codeEditor, quantityEditor });
		entryGrid.Size = new Size(832, 255);
		entryGrid.TabIndex = 1;
		entryGrid.ViewCollection.AddRange(new BaseView[1] { entryView });
		entryGrid.Enter += EntryGrid_Enter;
		entryGrid.KeyDown += EntryGrid_KeyDown;
		entryGrid.Leave += EntryGrid_Leave;
		entryView.AppearancePrint.GroupRow.BackColor = Color.White;
		entryView.AppearancePrint.GroupRow.Options.UseBackColor = true;
		entryView.Columns.AddRange(new GridColumn[18]
		{
		documentColumn,
		statusColumn,
		kindColumn,
		categoryColumn,
		codeColumn,
		nameColumn,
		unitColumn,
		warehouseColumn,
		dateColumn,
		openingColumn,
		inwardColumn,
		outwardColumn,
		bookQuantityColumn,
		physicalQuantityColumn,
		differenceColumn,
		rateColumn,
		valueColumn,
		originalDifferenceColumn
		});
		entryView.GridControl = entryGrid;
		entryView.Name = StringLookup.Get(-374599423);
		entryView.OptionsNavigation.AutoMoveRowFocus = false;
		entryView.OptionsNavigation.UseTabKey = false;
		entryView.OptionsSelection.MultiSelect = true;
		entryView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		entryView.OptionsView.ShowGroupPanel = false;
		entryView.CustomDrawCell += EntryView_CustomDrawCell;
		entryView.CustomRowCellEdit += EntryView_CustomRowCellEdit;
		entryView.PopupMenuShowing += EntryView_PopupMenuShowing;
		entryView.SelectionChanged += EntryView_SelectionChanged;
		entryView.InitNewRow += EntryView_InitNewRow;
		entryView.FocusedRowChanged += EntryView_FocusedRowChanged;
		entryView.CellValueChanged += EntryView_CellValueChanged;
		entryView.CellValueChanging += EntryView_CellValueChanging;
		entryView.InvalidRowException += EntryView_InvalidRowException;
		entryView.ValidateRow += EntryView_ValidateRow;
		entryView.RowUpdated += EntryView_RowUpdated;
		entryView.ValidatingEditor += EntryView_ValidatingEditor;
		documentColumn.Caption = StringLookup.Get(-374599405);
		documentColumn.FieldName = StringLookup.Get(-374597164);
		documentColumn.Name = StringLookup.Get(-374599325);
		documentColumn.Width = 60;
		statusColumn.Caption = StringLookup.Get(-374599311);
		statusColumn.FieldName = StringLookup.Get(-374597339);
		statusColumn.Name = StringLookup.Get(-374599358);
		statusColumn.Width = 30;
		kindColumn.Caption = StringLookup.Get(-374521051);
		kindColumn.FieldName = StringLookup.Get(-374521051);
		kindColumn.Name = StringLookup.Get(-374806055);
		kindColumn.Width = 66;
		categoryColumn.Caption = StringLookup.Get(-374572288);
		categoryColumn.FieldName = StringLookup.Get(-374573728);
		categoryColumn.Name = StringLookup.Get(-374806231);
		codeColumn.AppearanceHeader.Options.UseTextOptions = true;
		codeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		codeColumn.Caption = StringLookup.Get(-374539331);
		codeColumn.ColumnEdit = codeEditor;
		codeColumn.FieldName = StringLookup.Get(-374550112);
		codeColumn.Name = StringLookup.Get(-374539379);
		codeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		codeColumn.OptionsFilter.AllowAutoFilter = false;
		codeColumn.OptionsFilter.AllowFilter = false;
		codeColumn.Visible = true;
		codeColumn.VisibleIndex = 0;
		codeColumn.Width = 58;
		codeEditor.AutoHeight = false;
		codeEditor.Name = StringLookup.Get(-374806213);
		nameColumn.AppearanceHeader.Options.UseTextOptions = true;
		nameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		nameColumn.Caption = StringLookup.Get(-374600856);
		nameColumn.FieldName = StringLookup.Get(-374602098);
		nameColumn.Name = StringLookup.Get(-374600841);
		nameColumn.OptionsColumn.AllowEdit = false;
		nameColumn.OptionsColumn.AllowFocus = false;
		nameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		nameColumn.OptionsColumn.ReadOnly = true;
		nameColumn.OptionsFilter.AllowAutoFilter = false;
		nameColumn.OptionsFilter.AllowFilter = false;
		nameColumn.Visible = true;
		nameColumn.VisibleIndex = 1;
		nameColumn.Width = 154;
		unitColumn.AppearanceHeader.Options.UseTextOptions = true;
		unitColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		unitColumn.Caption = StringLookup.Get(-374550140);
		unitColumn.FieldName = StringLookup.Get(-374550746);
		unitColumn.Name = StringLookup.Get(-374539307);
		unitColumn.OptionsColumn.AllowEdit = false;
		unitColumn.OptionsColumn.AllowFocus = false;
		unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		unitColumn.OptionsColumn.ReadOnly = true;
		unitColumn.OptionsFilter.AllowAutoFilter = false;
		unitColumn.OptionsFilter.AllowFilter = false;
		unitColumn.Visible = true;
		unitColumn.VisibleIndex = 2;
		unitColumn.Width = 56;
		warehouseColumn.AppearanceCell.Options.UseTextOptions = true;
		warehouseColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		warehouseColumn.AppearanceHeader.Options.UseTextOptions = true;
		warehouseColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		warehouseColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
		warehouseColumn.Caption = StringLookup.Get(-374473147);
		warehouseColumn.FieldName = StringLookup.Get(-374566859);
		warehouseColumn.Name = StringLookup.Get(-374777274);
		warehouseColumn.OptionsColumn.AllowEdit = false;
		warehouseColumn.OptionsColumn.AllowFocus = false;
		warehouseColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		warehouseColumn.OptionsColumn.ReadOnly = true;
		warehouseColumn.OptionsFilter.AllowAutoFilter = false;
		warehouseColumn.OptionsFilter.AllowFilter = false;
		warehouseColumn.Visible = true;
		warehouseColumn.VisibleIndex = 3;
		warehouseColumn.Width = 60;
		dateColumn.AppearanceCell.Options.UseTextOptions = true;
		dateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		dateColumn.AppearanceHeader.Options.UseTextOptions = true;
		dateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		dateColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
		dateColumn.Caption = StringLookup.Get(-374777261);
		dateColumn.FieldName = StringLookup.Get(-374597730);
		dateColumn.Name = StringLookup.Get(-374831143);
		dateColumn.OptionsColumn.AllowEdit = false;
		dateColumn.OptionsColumn.AllowFocus = false;
		dateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		dateColumn.OptionsColumn.ReadOnly = true;
		dateColumn.OptionsFilter.AllowAutoFilter = false;
		dateColumn.OptionsFilter.AllowFilter = false;
		dateColumn.Visible = true;
		dateColumn.VisibleIndex = 4;
		dateColumn.Width = 71;
		openingColumn.AppearanceHeader.Options.UseTextOptions = true;
		openingColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		openingColumn.Caption = StringLookup.Get(-374777439);
		openingColumn.FieldName = StringLookup.Get(-374820404);
		openingColumn.Name = StringLookup.Get(-374777418);
		openingColumn.OptionsColumn.AllowEdit = false;
		openingColumn.OptionsColumn.AllowFocus = false;
		openingColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		openingColumn.OptionsColumn.ReadOnly = true;
		openingColumn.OptionsFilter.AllowAutoFilter = false;
		openingColumn.OptionsFilter.AllowFilter = false;
		openingColumn.Visible = true;
		openingColumn.VisibleIndex = 5;
		openingColumn.Width = 65;
		inwardColumn.AppearanceHeader.Options.UseTextOptions = true;
		inwardColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		inwardColumn.Caption = StringLookup.Get(-374482324);
		inwardColumn.FieldName = StringLookup.Get(-374820386);
		inwardColumn.Name = StringLookup.Get(-374777467);
		inwardColumn.OptionsColumn.AllowEdit = false;
		inwardColumn.OptionsColumn.AllowFocus = false;
		inwardColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		inwardColumn.OptionsColumn.ReadOnly = true;
		inwardColumn.OptionsFilter.AllowAutoFilter = false;
		inwardColumn.OptionsFilter.AllowFilter = false;
		inwardColumn.Visible = true;
		inwardColumn.VisibleIndex = 6;
		inwardColumn.Width = 65;
		outwardColumn.AppearanceHeader.Options.UseTextOptions = true;
		outwardColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		outwardColumn.Caption = StringLookup.Get(-374482320);
		outwardColumn.FieldName = StringLookup.Get(-374820561);
		outwardColumn.Name = StringLookup.Get(-374777453);
		outwardColumn.OptionsColumn.AllowEdit = false;
		outwardColumn.OptionsColumn.AllowFocus = false;
		outwardColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		outwardColumn.OptionsColumn.ReadOnly = true;
		outwardColumn.OptionsFilter.AllowAutoFilter = false;
		outwardColumn.OptionsFilter.AllowFilter = false;
		outwardColumn.Visible = true;
		outwardColumn.VisibleIndex = 7;
		outwardColumn.Width = 65;
		bookQuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		bookQuantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		bookQuantityColumn.Caption = StringLookup.Get(-374777376);
		bookQuantityColumn.FieldName = StringLookup.Get(-374820545);
		bookQuantityColumn.Name = StringLookup.Get(-374777355);
		bookQuantityColumn.OptionsColumn.AllowEdit = false;
		bookQuantityColumn.OptionsColumn.AllowFocus = false;
		bookQuantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		bookQuantityColumn.OptionsColumn.ReadOnly = true;
		bookQuantityColumn.OptionsFilter.AllowAutoFilter = false;
		bookQuantityColumn.OptionsFilter.AllowFilter = false;
		bookQuantityColumn.Visible = true;
		bookQuantityColumn.VisibleIndex = 8;
		bookQuantityColumn.Width = 65;
		physicalQuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		physicalQuantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		physicalQuantityColumn.Caption = StringLookup.Get(-374777404);
		physicalQuantityColumn.ColumnEdit = quantityEditor;
		physicalQuantityColumn.FieldName = StringLookup.Get(-374820594);
		physicalQuantityColumn.Name = StringLookup.Get(-374777384);
		physicalQuantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		physicalQuantityColumn.OptionsFilter.AllowAutoFilter = false;
		physicalQuantityColumn.OptionsFilter.AllowFilter = false;
		physicalQuantityColumn.Visible = true;
		physicalQuantityColumn.VisibleIndex = 9;
		physicalQuantityColumn.Width = 65;
		quantityEditor.AutoHeight = false;
		quantityEditor.Name = StringLookup.Get(-374602162);
		differenceColumn.AppearanceHeader.Options.UseTextOptions = true;
		differenceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		differenceColumn.Caption = StringLookup.Get(-374390919);
		differenceColumn.FieldName = StringLookup.Get(-374820577);
		differenceColumn.Name = StringLookup.Get(-374390947);
		differenceColumn.OptionsColumn.AllowEdit = false;
		differenceColumn.OptionsColumn.AllowFocus = false;
		differenceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		differenceColumn.OptionsColumn.ReadOnly = true;
		differenceColumn.OptionsFilter.AllowAutoFilter = false;
		differenceColumn.OptionsFilter.AllowFilter = false;
		differenceColumn.Visible = true;
		differenceColumn.VisibleIndex = 10;
		differenceColumn.Width = 65;
		rateColumn.AppearanceHeader.Options.UseTextOptions = true;
		rateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		rateColumn.Caption = StringLookup.Get(-374550213);
		rateColumn.FieldName = StringLookup.Get(-374550711);
		rateColumn.Name = StringLookup.Get(-374539471);
		rateColumn.OptionsColumn.AllowEdit = false;
		rateColumn.OptionsColumn.AllowFocus = false;
		rateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		rateColumn.OptionsColumn.ReadOnly = true;
		rateColumn.OptionsFilter.AllowAutoFilter = false;
		rateColumn.OptionsFilter.AllowFilter = false;
		valueColumn.AppearanceHeader.Options.UseTextOptions = true;
		valueColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		valueColumn.Caption = StringLookup.Get(-374600381);
		valueColumn.FieldName = StringLookup.Get(-374436379);
		valueColumn.Name = StringLookup.Get(-374398700);
		valueColumn.OptionsColumn.AllowEdit = false;
		valueColumn.OptionsColumn.AllowFocus = false;
		valueColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		valueColumn.OptionsColumn.ReadOnly = true;
		valueColumn.OptionsFilter.AllowAutoFilter = false;
		valueColumn.OptionsFilter.AllowFilter = false;
		originalDifferenceColumn.Caption = StringLookup.Get(-374777562);
		originalDifferenceColumn.FieldName = StringLookup.Get(-374820498);
		originalDifferenceColumn.Name = StringLookup.Get(-374777549);
		originalDifferenceColumn.OptionsColumn.AllowEdit = false;
		originalDifferenceColumn.OptionsColumn.AllowFocus = false;
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(printButton);
		buttonPanel.Controls.Add(resetButton);
		buttonPanel.Controls.Add(closePanel);
		buttonPanel.Controls.Add(saveButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 33);
		buttonPanel.Name = StringLookup.Get(-374598907);
		buttonPanel.Size = new Size(832, 36);
		buttonPanel.TabIndex = 3;
		printButton.Image = (Image)ImageResources.GetImage120();
		printButton.Location = new Point(189, 6);
		printButton.Name = StringLookup.Get(-374598785);
		printButton.Size = new Size(84, 24);
		printButton.TabIndex = 2;
		printButton.Text = StringLookup.Get(-374598800);
		printButton.Visible = false;
		printButton.Click += PrintButton_Click;
		resetButton.Image = (Image)ImageResources.GetImage008();
		resetButton.Location = new Point(99, 6);
		resetButton.Name = StringLookup.Get(-374583904);
		resetButton.Size = new Size(84, 24);
		resetButton.TabIndex = 1;
		resetButton.Text = StringLookup.Get(-374583887);
		resetButton.Click += ResetButton_Click;
		resetButton.Enter += ResetButton_Enter;
		closePanel.Controls.Add(closeButton);
		closePanel.Dock = DockStyle.Right;
		closePanel.Location = new Point(730, 0);
		closePanel.Name = StringLookup.Get(-374598844);
		closePanel.Size = new Size(102, 36);
		closePanel.TabIndex = 3;
		closeButton.Image = (Image)resources.GetObject(StringLookup.Get(-374574413));
		closeButton.Location = new Point(12, 6);
		closeButton.Name = StringLookup.Get(-374574434);
		closeButton.Size = new Size(84, 24);
		closeButton.TabIndex = 0;
		closeButton.Text = StringLookup.Get(-374582789);
		closeButton.Click += CloseButton_Click;
		closeButton.Enter += CloseButton_Enter;
		saveButton.Image = (Image)ImageResources.GetImage137();
		saveButton.Location = new Point(9, 6);
		saveButton.Name = StringLookup.Get(-374573054);
		saveButton.Size = new Size(84, 24);
		saveButton.TabIndex = 0;
		saveButton.Text = StringLookup.Get(-374573038);
		saveButton.Click += SaveButton_Click;
		saveButton.Enter += SaveButton_Enter;
		spareView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		spareView.Name = StringLookup.Get(-374598821);
		spareView.OptionsSelection.EnableAppearanceFocusedCell = false;
		spareView.OptionsView.ShowGroupPanel = false;
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += ClockTimer_Tick;
		bottomPanel.Controls.Add(spacerPanel);
		bottomPanel.Controls.Add(buttonPanel);
		bottomPanel.Controls.Add(detailsButton);
		bottomPanel.Controls.Add(deleteButton);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new Point(0, 350);
		bottomPanel.Name = StringLookup.Get(-374598991);
		bottomPanel.Size = new Size(832, 69);
		bottomPanel.TabIndex = 2;
		spacerPanel.Dock = DockStyle.Right;
		spacerPanel.Location = new Point(334, 0);
		spacerPanel.Name = StringLookup.Get(-374599032);
		spacerPanel.Size = new Size(498, 33);
		spacerPanel.TabIndex = 2;
		topPanel.Controls.Add(warehouseLabel);
		topPanel.Controls.Add(warehouseCombo);
		topPanel.Controls.Add(periodLabel);
		topPanel.Controls.Add(dateEdit);
		topPanel.Controls.Add(dateLabel);
		topPanel.Controls.Add(savedCheck);
		topPanel.Controls.Add(locationLabel);
		topPanel.Controls.Add(locationLookup);
		topPanel.Controls.Add(infoPanel);
		topPanel.Dock = DockStyle.Top;
		topPanel.Location = new Point(0, 0);
		topPanel.Name = StringLookup.Get(-374574119);
		topPanel.Size = new Size(832, 95);
		topPanel.TabIndex = 0;
		warehouseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
		warehouseLabel.Location = new Point(13, 63);
		warehouseLabel.Name = StringLookup.Get(-374584190);
		warehouseLabel.Size = new Size(70, 13);
		warehouseLabel.TabIndex = 5;
		warehouseLabel.Text = StringLookup.Get(-374482283);
		warehouseCombo.Location = new Point(90, 60);
		warehouseCombo.Name = StringLookup.Get(-374596331);
		warehouseCombo.Properties.Buttons.AddRange(new EditorButton[1]
		{
		new EditorButton(ButtonPredefines.Combo)
		});
		warehouseCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
		warehouseCombo.Size = new Size(129, 20);
		warehouseCombo.TabIndex = 6;
		periodLabel.Appearance.ForeColor = Color.Red;
		periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
		periodLabel.Location = new Point(230, 17);
		periodLabel.Name = StringLookup.Get(-374777572);
		periodLabel.Size = new Size(316, 13);
		periodLabel.TabIndex = 2;
		periodLabel.Text = StringLookup.Get(-374586280);
		dateEdit.EditValue = null;
		dateEdit.Location = new Point(90, 12);
		dateEdit.Name = StringLookup.Get(-374777494);
		dateEdit.Properties.Buttons.AddRange(new EditorButton[1]
		{
		new EditorButton(ButtonPredefines.Combo)
		});
		dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[1]
		{
		new EditorButton()
		});
		dateEdit.Size = new Size(129, 20);
		dateEdit.TabIndex = 1;
		dateEdit.EditValueChanged += DateEdit_EditValueChanged;
		dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		dateLabel.Location = new Point(14, 16);
		dateLabel.Name = StringLookup.Get(-374583815);
		dateLabel.Size = new Size(70, 13);
		dateLabel.TabIndex = 0;
		dateLabel.Text = StringLookup.Get(-374599094);
		savedCheck.Location = new Point(228, 61);
		savedCheck.Name = StringLookup.Get(-374777477);
		savedCheck.Properties.Caption = StringLookup.Get(-374777528);
		savedCheck.Size = new Size(551, 19);
		savedCheck.TabIndex = 7;
		savedCheck.CheckedChanged += SavedCheck_CheckedChanged;
		savedCheck.EditValueChanging += SavedCheck_EditValueChanging;
		locationLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		locationLabel.AutoSizeMode = LabelAutoSizeMode.None;
		locationLabel.Location = new Point(14, 39);
		locationLabel.Name = StringLookup.Get(-374584007);
		locationLabel.Size = new Size(71, 13);
		locationLabel.TabIndex = 3;
		locationLabel.Text = StringLookup.Get(-374602281);
		locationLookup.Location = new Point(90, 36);
		locationLookup.Name = StringLookup.Get(-374596907);
		locationLookup.Properties.Buttons.AddRange(new EditorButton[1]
		{
		new EditorButton(ButtonPredefines.Combo)
		});
		locationLookup.Properties.NullText = string.Empty;
		locationLookup.Size = new Size(129, 20);
		locationLookup.TabIndex = 4;
		locationLookup.Enter += LocationLookup_Enter;
		infoPanel.Controls.Add(branchLabel);
		infoPanel.Controls.Add(timeLabel);
		infoPanel.Controls.Add(timeEdit);
		infoPanel.Controls.Add(branchEdit);
		infoPanel.Controls.Add(userCodeEdit);
		infoPanel.Dock = DockStyle.Right;
		infoPanel.Location = new Point(697, 0);
		infoPanel.Name = StringLookup.Get(-374574404);
		infoPanel.Size = new Size(135, 95);
		infoPanel.TabIndex = 8;
		branchLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
		branchLabel.Location = new Point(5, 35);
		branchLabel.Name = StringLookup.Get(-374599276);
		branchLabel.Size = new Size(51, 13);
		branchLabel.TabIndex = 2;
		branchLabel.Text = StringLookup.Get(-374599169);
		timeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		timeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		timeLabel.Location = new Point(5, 12);
		timeLabel.Name = StringLookup.Get(-374599182);
		timeLabel.Size = new Size(51, 13);
		timeLabel.TabIndex = 0;
		timeLabel.Text = StringLookup.Get(-374599094);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(832, 419);
		Controls.Add(entryGrid);
		Controls.Add(topPanel);
		Controls.Add(bottomPanel);
		KeyPreview = true;
		Name = StringLookup.Get(-374777720);
		Text = StringLookup.Get(-374777708);
		FormClosing += LedgerForm_FormClosing;
		Load += LedgerForm_Load;
		KeyDown += LedgerForm_KeyDown;
		((ISupportInitialize)userCodeEdit.Properties).EndInit();
		((ISupportInitialize)branchEdit.Properties).EndInit();
		((ISupportInitialize)timeEdit.Properties).EndInit();
		((ISupportInitialize)entryGrid).EndInit();
		((ISupportInitialize)entryView).EndInit();
		((ISupportInitialize)codeEditor).EndInit();
		((ISupportInitialize)quantityEditor).EndInit();
		((ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		closePanel.ResumeLayout(false);
		((ISupportInitialize)spareView).EndInit();
		bottomPanel.ResumeLayout(false);
		topPanel.ResumeLayout(false);
		((ISupportInitialize)warehouseCombo.Properties).EndInit();
		((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)dateEdit.Properties).EndInit();
		((ISupportInitialize)savedCheck.Properties).EndInit();
		((ISupportInitialize)locationLookup.Properties).EndInit();
		infoPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}

/*
 * Edits the one batch document for the current period and module. The document key comes from the
 * period settings plus moduleCode; LoadDocument fills the header editors, an original-rows table
 * and a grid-bound line table. SaveDocument and DiscardDocument turn the edits into one
 * RecordWriter batch that is executed once. Each grid line carries a status value set when it is
 * loaded, edited or added, plus copies of its loaded unit, quantity and location, so a save can
 * reverse stored figures through RecordGateway. Grid handlers look up items, price and number
 * lines, keep quantities and prices non-negative and keep totals current; viewMode and editMode
 * choose the buttons and the save or discard path.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class MonthlyBatchForm : DevExpress.XtraEditors.XtraForm
{
	private DataAccess dataAccess;
	private RecordGateway recordGateway;
	private ReferenceUpdater2 referenceUpdater;
	private AllocationEngine allocationEngine;
	/// <summary>
	/// Created in the constructor like the other helpers, but replaced by a new instance on every
	/// ResetForm.
	/// </summary>
	private ConfigReader configReader;
	private BalanceCalculator balanceCalculator;
	private PermissionChecker permissionChecker;
	/// <summary>
	/// Grid data source. CreateDetailTable replaces it on every ResetForm and every successful
	/// LoadDetails, so do not keep a reference to an older instance across a reload.
	/// </summary>
	private DataTable detailTable;
	// holds rows deleted from the grid until the next save
	private DataTable deletedDetailTable;
	// holds the lines as they were loaded
	private DataTable originalDetailTable;
	/// <summary>
	/// Highest line number found in the loaded lines. OnDetailCellValueChanged increments it before
	/// it builds each new line id, so new ids end in a number above every loaded one.
	/// CreateDetailTable resets it to 0.
	/// </summary>
	private int lastLineId;
	/// <summary>
	/// True from OnDetailInitNewRow until the end of OnDetailValidateRow. OnDetailValidatingEditor
	/// accepts an item code only while it is true, and OnDetailValidateRow opens EntryEditorForm
	/// only then.
	/// </summary>
	private bool isNewRow;
	/// <summary>
	/// Sum of the column the code reads as qty, computed by RecalculateTotals. The header is
	/// written with it unrounded.
	/// </summary>
	private double subtotal;
	/// <summary>
	/// Carries the item lookup from OnDetailValidatingEditor to the item branch of
	/// OnDetailCellValueChanged. The validator must run first for the row to pick up the looked-up
	/// values.
	/// </summary>
	private DocumentContext documentContext = new DocumentContext();
	/// <summary>
	/// Table names and moduleCode come from StringLookup. moduleCode is also part of every document
	/// number and is passed to most gateway calls.
	/// </summary>
	private string headerTableName = StringLookup.alk(-374449123);
	private string detailTableName = StringLookup.alk(-374449140);
	private string moduleCode = StringLookup.alk(-374481669);
	/// <summary>
	/// Header key as last loaded or saved, set only after a successful load or save. The update
	/// branch of SaveDocument matches the header on this value rather than on the freshly built
	/// number.
	/// </summary>
	private string currentDocumentNumber = string.Empty;
	/// <summary>
	/// Every data helper is given ConnectionSettings.MainConnectionString. ApplyViewMode runs here
	/// while viewMode still holds its default value, before any document is loaded.
	/// </summary>
	public MonthlyBatchForm()
	{
		InitializeComponent();
		dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
		recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
		referenceUpdater = new ReferenceUpdater2(moduleCode);
		allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
		configReader = new ConfigReader();
		balanceCalculator = new BalanceCalculator();
		permissionChecker = new PermissionChecker();
		ApplyViewMode();
		currentDocumentNumber = string.Empty;
	}
	/// <summary>
	/// viewMode drives ApplyViewMode and the close prompt, and editMode picks the save and discard
	/// paths. They are set separately: a successful load leaves viewMode Saved and editMode
	/// Editing.
	/// </summary>
	private ValueConverter.EditMode viewMode, editMode;
	/// <summary>
	/// Set after each cell edit so the totals are computed once more when the selection changes or
	/// focus leaves the grid. Those recalculations and ResetForm clear it.
	/// </summary>
	private bool totalsPending;
	/// <summary>
	/// editMode is Submitted before LoadDocument runs. The load changes it to Editing when a header
	/// row exists, or to None when the query returns an empty table. If the query fails it stays
	/// Submitted, and DiscardDocument then does nothing past its prompts.
	/// </summary>
	private void OnFormLoad(object sender, System.EventArgs e)
	{
		ResetForm();
		editMode = ValueConverter.EditMode.Submitted;
		LoadDocument(BuildDocumentNumber());
	}
	/// <summary>
	/// The number depends only on the period settings and moduleCode, so the form always works on
	/// the single document for that period and module. Callers rebuild it each time instead of
	/// caching it, and new line ids start with it too.
	/// </summary>
	private string BuildDocumentNumber()
	{
		string documentNumber = string.Empty;
		documentNumber = BuildPeriodPrefix() + StringLookup.alk(-374446859) + moduleCode;
		return documentNumber;
	}
	/// <summary>
	/// AppSettings.buv and buu are the values GetPeriodStart passes to the DateTime constructor as
	/// year and month. buu is formatted with its own format string before the parts are joined.
	/// </summary>
	private string BuildPeriodPrefix()
	{
		string prefix = string.Concat(AppSettings.buv, StringLookup.alk(-374586280), AppSettings.buu.ToString(StringLookup.alk(-374591710)));
		return prefix;
	}
	/// <summary>
	/// The first day of the period. The DateTime constructor throws ArgumentOutOfRangeException if
	/// buu is outside 1 to 12.
	/// </summary>
	private DateTime GetPeriodStart()
	{
		DateTime periodStart = new DateTime(AppSettings.buv, AppSettings.buu, 1);
		return periodStart;
	}
	/// <summary>
	/// Builds the grid schema of eighteen columns. Six are typed double so sums and arithmetic need
	/// no parsing; the rest default to string. deletedDetailTable is copied while the table is
	/// still empty, so it gets the same columns and no rows, and any pending deletions are dropped.
	/// </summary>
	private void CreateDetailTable()
	{
		detailTable = null;
		detailTable = new DataTable(StringLookup.alk(-374597183));
		detailTable.Columns.Add(StringLookup.alk(-374597164));
		detailTable.Columns.Add(StringLookup.alk(-374597339));
		detailTable.Columns.Add(StringLookup.alk(-374521051));
		detailTable.Columns.Add(StringLookup.alk(-374572288));
		detailTable.Columns.Add(StringLookup.alk(-374597320));
		detailTable.Columns.Add(StringLookup.alk(-374550112));
		detailTable.Columns.Add(StringLookup.alk(-374820356));
		detailTable.Columns.Add(StringLookup.alk(-374602098));
		detailTable.Columns.Add(StringLookup.alk(-374449883));
		detailTable.Columns.Add(StringLookup.alk(-374791159));
		detailTable.Columns.Add(StringLookup.alk(-374446797), typeof(double));
		detailTable.Columns.Add(StringLookup.alk(-374802506), typeof(double));
		detailTable.Columns.Add(StringLookup.alk(-374601142), typeof(double));
		detailTable.Columns.Add(StringLookup.alk(-374791143), typeof(double));
		detailTable.Columns.Add(StringLookup.alk(-374550140));
		detailTable.Columns.Add(StringLookup.alk(-374791063));
		detailTable.Columns.Add(StringLookup.alk(-374550213), typeof(double));
		detailTable.Columns.Add(StringLookup.alk(-374600381), typeof(double));
		deletedDetailTable = detailTable.Copy();
		lastLineId = 0;
	}
	/// <summary>
	/// Five string columns. LoadOriginalDetails fills the rows, and CountOriginalRows,
	/// QueueRemovedLines and the ValueConverter helpers search them by line id or key.
	/// </summary>
	private void CreateOriginalTable()
	{
		originalDetailTable = null;
		originalDetailTable = new DataTable(StringLookup.alk(-374537635));
		originalDetailTable.Columns.Add(StringLookup.alk(-374597164));
		originalDetailTable.Columns.Add(StringLookup.alk(-374801493));
		originalDetailTable.Columns.Add(StringLookup.alk(-374597339));
		originalDetailTable.Columns.Add(StringLookup.alk(-374550112));
		originalDetailTable.Columns.Add(StringLookup.alk(-374851023));
	}
	/// <summary>
	/// Only the None, Editing, Saved and Submitted cases touch the buttons; any other value returns
	/// after setting the discard text. detailButton is only ever disabled here, and
	/// OnDetailSelectionChanged enables it again.
	/// </summary>
	private void ApplyViewMode()
	{
		discardButton.Text = StringLookup.alk(-374790132);
		switch (viewMode)
		{
			default:
				return;
			case ValueConverter.EditMode.None:
				fetchButton.Enabled = false;
				detailButton.Enabled = false;
				discardButton.Image = ImageResources.GetImage059();
				// Supplier editability is reconsidered only in the None case, and the permission
				// check can still force the lookup read-only.
				ApplySupplierReadOnly(false);
				return;
			case ValueConverter.EditMode.Editing:
				fetchButton.Enabled = true;
				discardButton.Image = ImageResources.GetImage059();
				return;
			case ValueConverter.EditMode.Saved:
				fetchButton.Enabled = true;
				discardButton.Image = ImageResources.GetImage059();
				return;
			case ValueConverter.EditMode.Submitted:
				fetchButton.Enabled = false;
				detailButton.Enabled = false;
				discardButton.Image = ImageResources.GetImage059();
				ValueConverter.wlx(ValueConverter.tah);
				return;
		}
	}
	/// <summary>
	/// Returns the form to an empty document: cleared editors, fresh detail and original tables and
	/// the period label. The grid is unbound before CreateDetailTable replaces its table and
	/// rebound afterwards. Neither viewMode nor editMode is changed, so callers must set them.
	/// </summary>
	private void ResetForm()
	{
		configReader = new ConfigReader();
		remarkTextEdit.EditValue = AppSettings.buo;
		supplierLookUp.EditValue = configReader.kab(StringLookup.alk(-374574887));
		detailGrid.DataSource = null;
		branchTextEdit.EditValue = PermissionChecker.BranchId;
		totalTextEdit.EditValue = 0m;
		itemPicture.Image = null;
		ValueConverter.wlx(ValueConverter.taf);
		allocationEngine.msv(unitRepositoryCombo);
		configReader.kac(supplierLookUp, string.Empty);
		CreateDetailTable();
		CreateOriginalTable();
		picturePanel.Visible = AppSettings.bwx;
		subtotalTextEdit.EditValue = 0m;
		ValueConverter.tca(subtotalTextEdit);
		ValueConverter.tca(totalTextEdit);
		ValueConverter.tcc(priceRepositoryEdit);
		ValueConverter.tcc(qtyRepositoryEdit);
		ValueConverter.tca(qtyColumn);
		ValueConverter.tca(priceColumn);
		ValueConverter.tca(totalColumn);
		detailGrid.DataSource = detailTable;
		itemCodeColumn.OptionsColumn.AllowEdit = true;
		periodLabel.Text = StringLookup.alk(-374587622) + GetPeriodStart().ToString(StringLookup.alk(-374587526));
		// The supplier lookup is left disabled after every reset.
		supplierLookUp.Enabled = false;
		totalsPending = false;
	}
	/// <summary>
	/// When permissionChecker.jzt returns true the lookup is read-only whatever readOnly asks;
	/// otherwise readOnly is applied as given.
	/// </summary>
	private void ApplySupplierReadOnly(bool readOnly)
	{
		bool restricted = permissionChecker.jzt(StringLookup.alk(-374802446), PermissionChecker.AccessLevel.Default, false);
		if (restricted)
		{
			supplierLookUp.Properties.ReadOnly = true;
		}
		else
		{
			supplierLookUp.Properties.ReadOnly = readOnly;
		}
	}
	private void RefreshItemState(bool showMessage)
	{
	}
	/// <summary>
	/// Only Submitted or Saved move to Editing; Editing and None stay as they are.
	/// RecalculateTotals calls this every time, which is why LoadDocument sets viewMode to Saved
	/// after LoadDetails.
	/// </summary>
	private void MarkEdited()
	{
		if (viewMode == ValueConverter.EditMode.Submitted || viewMode == ValueConverter.EditMode.Saved)
		{
			viewMode = ValueConverter.EditMode.Editing;
			ApplyViewMode();
		}
	}
	/// <summary>
	/// Sums two columns over every row of the bound table into the total and subtotal editors. Only
	/// the total is rounded, to AppSettings.UserName decimal places: line totals 3.456 and 1.2 with
	/// 2 places give 4.66. With no data source, subtotal is zeroed but the editors keep their old
	/// values.
	/// </summary>
	private void RecalculateTotals()
	{
		DataTable table = (DataTable)detailGrid.DataSource;
		double total = 0d;
		subtotal = 0d;
		if (table == null)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			total = total + ValueConverter.wmi(row[StringLookup.alk(-374600381)]);
			subtotal += ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
		}
		total = System.Math.Round(total, AppSettings.UserName);
		totalTextEdit.EditValue = total;
		subtotalTextEdit.EditValue = subtotal;
		MarkEdited();
	}
	/// <summary>
	/// Builds one RecordWriter batch for the whole document and executes it once at the end. The
	/// batch holds the header insert or update, deletes and reversals for removed lines, updates or
	/// inserts for edited and added lines, then what QueueRemovedLines adds. Nothing is written
	/// before writer.dly(out errorText). A failure leaves line statuses and deletedDetailTable
	/// unchanged, so a second save resends the same changes.
	/// </summary>
	private void SaveDocument()
	{
		RecordWriter writer;
		string documentNumber;
		string message = string.Empty;
		int result;
		DateTime periodStart;
		DataTable table;
		string deletedLineId, lineId, deletedItem, status;
		string errorText = string.Empty;
		result = -1;
		documentNumber = BuildDocumentNumber();
		table = (DataTable)detailGrid.DataSource;
		// A missing data source and an empty table give the same message, so a document with no
		// lines is never saved.
		if (table == null)
		{
			message = StringLookup.alk(-374601382);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			detailGrid.Focus();
			return;
		}
		if (table.Rows.Count == 0)
		{
			message = StringLookup.alk(-374601382);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			detailGrid.Focus();
			return;
		}
		// ValidateQuantities shows its own warning, so a mismatch returns here without another
		// message.
		result = ValidateQuantities();
		if (result == 1)
		{
			return;
		}
		periodStart = GetPeriodStart();
		writer = new RecordWriter();
		// A result of 1 from this header check takes the update path; any other result takes the
		// insert path.
		result = dataAccess.uf(headerTableName, StringLookup.alk(-374597610), documentNumber);
		if (result == 1)
		{
			writer.dly(RecordWriter.BatchKind.Update, headerTableName);
			writer.dlz(StringLookup.alk(-374597610), documentNumber);
			writer.dlz(StringLookup.alk(-374600762), periodStart);
			writer.dlz(StringLookup.alk(-374449042), periodStart);
			writer.dlz(StringLookup.alk(-374572288), moduleCode);
			writer.dlz(StringLookup.alk(-374586843), AppSettings.UserId);
			writer.dlz(StringLookup.alk(-374599582), 1);
			writer.dlz(StringLookup.alk(-374802883), subtotal);
			writer.dlz(StringLookup.alk(-374802824), totalTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374601676), totalTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374601624), branchTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
			writer.dlz(StringLookup.alk(-374449027), supplierLookUp.EditValue);
			// The update is matched on currentDocumentNumber, while the key column is written with
			// the freshly built number.
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), (object)currentDocumentNumber, string.Empty);
			writer.dlz();
			// Each deleted line queues its gateway commands and a delete of its detail row by line
			// id. Unless it still has the status given to lines added in the grid, it also queues
			// a status flag with its quantity negated. OnDeleteRowClick stored the loaded
			// quantity, unit and location in these rows, so the reversal undoes what was stored,
			// not unsaved edits.
			foreach (DataRow deletedRow in deletedDetailTable.Rows)
			{
				deletedLineId = ValueConverter.wmh(deletedRow[StringLookup.alk(-374597164)]);
				deletedItem = ValueConverter.wmh(deletedRow[StringLookup.alk(-374550112)]);
				double deletedQty = ValueConverter.wmi(deletedRow[StringLookup.alk(-374601142)]);
				string deletedRefCode = ValueConverter.wmh(deletedRow[StringLookup.alk(-374572288)]);
				string deletedUnit = ValueConverter.wmh(deletedRow[StringLookup.alk(-374449883)]);
				string deletedLocation = ValueConverter.wmh(deletedRow[StringLookup.alk(-374550140)]);
				recordGateway.QueueEntryCommand(documentNumber, deletedItem, deletedLineId, moduleCode, ref writer);
				recordGateway.QueueCriteriaCommand(documentNumber, deletedLineId, moduleCode, StringLookup.alk(-374582215), ref writer);
				writer.dly(RecordWriter.BatchKind.Delete, detailTableName);
				writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)deletedLineId, string.Empty);
				writer.dlz();
				if (!ValueConverter.wmh(deletedRow[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					recordGateway.QueueStatusFlag(deletedItem, deletedUnit, deletedLocation, -1d * deletedQty, deletedRefCode, ref writer);
				}
			}
			editMode = ValueConverter.EditMode.Editing;
		}
		else
		{
			// Insert path. Only here is the remark written to the header.
			writer.dly(RecordWriter.BatchKind.Insert, headerTableName);
			writer.dlz(StringLookup.alk(-374597610), documentNumber);
			writer.dlz(StringLookup.alk(-374601691), remarkTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374586843), AppSettings.UserId);
			writer.dlz(StringLookup.alk(-374599582), 1);
			writer.dlz(StringLookup.alk(-374600762), periodStart);
			writer.dlz(StringLookup.alk(-374449042), periodStart);
			writer.dlz(StringLookup.alk(-374572288), moduleCode);
			writer.dlz(StringLookup.alk(-374802883), subtotal);
			writer.dlz(StringLookup.alk(-374601676), totalTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374802824), totalTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374601723), branchTextEdit.EditValue);
			writer.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
			writer.dlz(StringLookup.alk(-374449027), supplierLookUp.EditValue);
			writer.dlz();
			editMode = ValueConverter.EditMode.Editing;
		}
		// Both branches above set editMode to Editing, so the line loop runs on every save that
		// gets this far.
		if (editMode == ValueConverter.EditMode.Editing)
		{
			ValueConverter.wlt(20);
			ValueConverter.wlt(50);
			// Lines marked as edited are updated in place by line id. Lines with the added status
			// are inserted and flagged with their positive quantity. Lines still at the loaded
			// status queue nothing.
			foreach (DataRow row in table.Rows)
			{
				lineId = ValueConverter.wmh(row[StringLookup.alk(-374597164)]);
				status = ValueConverter.wmh(row[StringLookup.alk(-374597339)]);
				if (status.Equals(StringLookup.alk(-374597910)))
				{
					string item = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
					string originalLocation = ValueConverter.wmh(row[StringLookup.alk(-374791063)]);
					string location = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
					string originalUnit = ValueConverter.wmh(row[StringLookup.alk(-374791159)]);
					string unit = ValueConverter.wmh(row[StringLookup.alk(-374449883)]);
					double originalQty = ValueConverter.wmi(row[StringLookup.alk(-374791143)]);
					double qty = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
					string refCode = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
					writer.dly(RecordWriter.BatchKind.Update, detailTableName);
					writer.dlz(StringLookup.alk(-374597164), lineId);
					writer.dlz(StringLookup.alk(-374597610), documentNumber);
					writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
					writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
					writer.dlz(StringLookup.alk(-374449883), ValueConverter.wmh(row[StringLookup.alk(-374449883)]));
					writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
					writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
					writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
					writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
					writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
					writer.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
					writer.dly(StringLookup.alk(-374597164), StringLookup.alk(-374582135), (object)lineId, string.Empty);
					writer.dlz();
					// The loaded unit, location and negated quantity go in with the current ones.
					// A line loaded with quantity 5 and edited to 8 passes -5 at the loaded unit
					// and location and 8 at the current ones.
					recordGateway.QueueValidateStatus(item, originalUnit, originalLocation, -1d * originalQty, unit, location, qty, refCode, ref writer);
				}
				else if (status.Equals(StringLookup.alk(-374597890)))
				{
					string item = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
					string location = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
					double qty = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
					string refCode = ValueConverter.wmh(row[StringLookup.alk(-374572288)]);
					string unit = ValueConverter.wmh(row[StringLookup.alk(-374449883)]);
					writer.dly(RecordWriter.BatchKind.Insert, detailTableName);
					writer.dlz(StringLookup.alk(-374597164), lineId);
					writer.dlz(StringLookup.alk(-374597320), ValueConverter.wmj(row[StringLookup.alk(-374597320)]));
					writer.dlz(StringLookup.alk(-374597610), documentNumber);
					writer.dlz(StringLookup.alk(-374550112), ValueConverter.wmh(row[StringLookup.alk(-374550112)]));
					writer.dlz(StringLookup.alk(-374449883), ValueConverter.wmh(row[StringLookup.alk(-374449883)]));
					writer.dlz(StringLookup.alk(-374601142), ValueConverter.wmi(row[StringLookup.alk(-374601142)]));
					writer.dlz(StringLookup.alk(-374446797), ValueConverter.wmi(row[StringLookup.alk(-374446797)]));
					writer.dlz(StringLookup.alk(-374550140), ValueConverter.wmh(row[StringLookup.alk(-374550140)]));
					writer.dlz(StringLookup.alk(-374550213), ValueConverter.wmi(row[StringLookup.alk(-374550213)]));
					writer.dlz(StringLookup.alk(-374600381), ValueConverter.wmi(row[StringLookup.alk(-374600381)]));
					writer.dlz(StringLookup.alk(-374572788), System.DateTime.Now);
					writer.dlz();
					recordGateway.QueueStatusFlag(item, unit, location, qty, refCode, ref writer);
				}
				ValueConverter.wlt(80);
			}
			// Queued after the line changes in the same batch. If one of its queries fails it
			// returns early, and the batch still executes without its commands.
			QueueRemovedLines(ref writer);
			result = writer.dly(out errorText);
			writer = null;
			ValueConverter.wlt(100);
			// On success the built number becomes currentDocumentNumber, so the next save updates
			// against it. MarkRowsSaved then gives every line the loaded status and fresh loaded
			// copies.
			if (result == 0)
			{
				currentDocumentNumber = documentNumber;
				MarkRowsSaved();
				// Cleared only after a successful execute, so the same deletions are not queued on
				// the next save.
				deletedDetailTable.Rows.Clear();
				message = string.Format(StringLookup.alk(-374791047), new object[0]);
				MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
				viewMode = ValueConverter.EditMode.Saved;
				ApplyViewMode();
				ValueConverter.wlx(ValueConverter.DefaultSaveMode);
				ValueConverter.wlt(100);
			}
			else
			{
				// The message names the document, the dialog shows the writer's error text, and
				// the view mode stays as it was.
				message = string.Format(StringLookup.alk(-374791083), documentNumber);
				ErrorReporter.ShowTextDialog(message, errorText);
			}
		}
	}
	/// <summary>
	/// After a save the current unit, quantity and location become the loaded copies, so the next
	/// reversal for an edited or deleted line starts from what was just written. Only detailTable
	/// changes; originalDetailTable keeps its statuses.
	/// </summary>
	private void MarkRowsSaved()
	{
		foreach (DataRow row in detailTable.Rows)
		{
			row[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
			row[StringLookup.alk(-374791159)] = ValueConverter.wmh(row[StringLookup.alk(-374449883)]);
			row[StringLookup.alk(-374791143)] = ValueConverter.wmi(row[StringLookup.alk(-374601142)]);
			row[StringLookup.alk(-374791063)] = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
		}
	}
	/// <summary>
	/// Checks each line whose type column holds the checked value. Its quantity, converted by wmj
	/// and multiplied by the factor FetchScaledValue returns for one unit, must equal the number of
	/// originalDetailTable rows with its line id. For example, quantity 3 with factor 2 needs 6
	/// rows. Each mismatch adds the item and name to one warning and the method returns 1;
	/// otherwise, or with a null detailTable, it returns 0.
	/// </summary>
	private int ValidateQuantities()
	{
		string[] parts;
		string message;
		int quantity;
		string item = string.Empty;
		message = string.Empty;
		int mismatchCount;
		string location = string.Empty;
		double factor = 0d;
		int result = 0;
		int originalCount = 0;
		quantity = 0;
		mismatchCount = 0;
		if (detailTable == null)
		{
			return 0;
		}
		message = StringLookup.alk(-374803429);
		foreach (DataRow row in detailTable.Rows)
		{
			quantity = 0;
			if (ValueConverter.wmh(row[StringLookup.alk(-374521051)]).Equals(StringLookup.alk(-374582255)))
			{
				quantity = ValueConverter.wmj(row[StringLookup.alk(-374601142)]);
				item = ValueConverter.wmh(row[StringLookup.alk(-374550112)]);
				location = ValueConverter.wmh(row[StringLookup.alk(-374550140)]);
				// Every row with this line id counts, including the rows LoadOriginalDetails adds
				// from its second query.
				originalCount = CountOriginalRows(ValueConverter.wmh(row[StringLookup.alk(-374597164)]));
				factor = recordGateway.FetchScaledValue(item, location, 1d);
				// Convert.ToInt32 rounds the factor to the nearest integer, taking the even one on
				// a tie, so a factor of 2.5 multiplies by 2.
				quantity *= System.Convert.ToInt32(factor);
				if (quantity != originalCount)
				{
					string previous = message;
					parts = new string[6];
					parts[0] = previous;
					parts[1] = StringLookup.alk(-374855912);
					parts[2] = item;
					parts[3] = StringLookup.alk(-374584579);
					parts[4] = ValueConverter.wmh(row[StringLookup.alk(-374602098)]);
					parts[5] = StringLookup.alk(-374803366);
					message = string.Concat(parts);
					mismatchCount++;
				}
			}
		}
		message += StringLookup.alk(-374803375);
		if (mismatchCount > 0)
		{
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			result = 1;
		}
		return result;
	}
	/// <summary>
	/// Linear scan of originalDetailTable using ordinal string equality on the line id; returns 0
	/// when nothing matches.
	/// </summary>
	private int CountOriginalRows(string lineId)
	{
		int count = 0;
		foreach (DataRow row in originalDetailTable.Rows)
		{
			if (ValueConverter.wmh(row[StringLookup.alk(-374597164)]).Equals(lineId))
			{
				count++;
			}
		}
		return count;
	}
	/// <summary>
	/// Compares stored keyed rows for the document with originalDetailTable. Each of two queries
	/// returns rows, and each key that originalDetailTable lacks gets a gateway command:
	/// QueueAuditedEntryCommand for the first query, QueueFilterCommand for the second. Each
	/// original row with the added-line status is then queued, through QueueLogEvent for plain keys
	/// or QueueAuditRecord with the base key for suffixed keys.
	/// </summary>
	private void QueueRemovedLines(ref RecordWriter writer)
	{
		string key, documentNumber;
		int index = -1;
		documentNumber = string.Empty;
		key = string.Empty;
		string procedure = string.Empty;
		documentNumber = BuildDocumentNumber();
		procedure = StringLookup.alk(-374803457);
		dataAccess.uf(procedure);
		dataAccess.uf(StringLookup.alk(-374850725), documentNumber);
		DataTable lines = null;
		// A positive status ends the whole method, so the second query and the loop over
		// originalDetailTable are skipped too.
		int status = dataAccess.uf(StringLookup.alk(-374597992), ref lines);
		if (status > 0)
		{
			return;
		}
		foreach (DataRow row in lines.Rows)
		{
			key = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
			// ValueConverter.tca gives -1 here when the key does not appear in the key column of
			// originalDetailTable.
			index = ValueConverter.tca(originalDetailTable, StringLookup.alk(-374851023), key);
			if (index == -1)
			{
				recordGateway.QueueAuditedEntryCommand(key, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmh(row[StringLookup.alk(-374850337)]), moduleCode, ref writer);
			}
		}
		procedure = StringLookup.alk(-374803675);
		dataAccess.uf(procedure);
		dataAccess.uf(StringLookup.alk(-374803826), documentNumber);
		lines = null;
		status = dataAccess.uf(StringLookup.alk(-374597992), ref lines);
		if (status > 0)
		{
			return;
		}
		string baseKey, suffix;
		foreach (DataRow row in lines.Rows)
		{
			key = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
			string lineId = ValueConverter.wmh(row[StringLookup.alk(-374850337)]);
			index = ValueConverter.tca(originalDetailTable, StringLookup.alk(-374851023), key);
			if (index == -1)
			{
				recordGateway.QueueFilterCommand(key, lineId, moduleCode, StringLookup.alk(-374582215), ref writer);
			}
		}
		foreach (DataRow row in originalDetailTable.Rows)
		{
			key = ValueConverter.wmh(row[StringLookup.alk(-374851023)]);
			baseKey = string.Empty;
			suffix = string.Empty;
			// Keys longer than five characters split into a base and their last five characters:
			// key ABCDEFGH gives base ABC and suffix DEFGH. Shorter keys leave both parts empty.
			if (key.Length > 5)
			{
				baseKey = key.Substring(0, key.Length - 5);
				suffix = key.Substring(baseKey.Length, 5);
			}
			// The suffix is compared with the value LoadOriginalDetails appends to keys from its
			// second query.
			if (!suffix.Equals(StringLookup.alk(-374803840)))
			{
				if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
				{
					recordGateway.QueueLogEvent(ValueConverter.wmh(row[StringLookup.alk(-374851023)]), ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmh(row[StringLookup.alk(-374597164)]), documentNumber, moduleCode, ref writer);
				}
			}
			else if (ValueConverter.wmh(row[StringLookup.alk(-374597339)]).Equals(StringLookup.alk(-374597890)))
			{
				recordGateway.QueueAuditRecord(baseKey, ValueConverter.wmh(row[StringLookup.alk(-374550112)]), ValueConverter.wmh(row[StringLookup.alk(-374597164)]), ValueConverter.wmh(row[StringLookup.alk(-374801493)]), documentNumber, moduleCode, StringLookup.alk(-374582255), ref writer);
			}
		}
	}
	/// <summary>
	/// Uses the three-call query pattern found throughout the form: a single-string dataAccess.uf
	/// call, a name and value call, then a call that fills a table by reference and returns a
	/// status. A positive status stops the load and leaves the form unchanged. An empty result sets
	/// editMode to None.
	/// </summary>
	private void LoadDocument(string documentNumber)
	{
		dataAccess.uf(StringLookup.alk(-374803820));
		dataAccess.uf(StringLookup.alk(-374598005), documentNumber);
		DataTable header = null;
		int status = dataAccess.uf(detailTableName, ref header);
		if (status > 0)
		{
			return;
		}
		if (header != null)
		{
			if (header.Rows.Count > 0)
			{
				remarkTextEdit.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374601691)]);
				// This total is overwritten with the sum of the lines when LoadDetails
				// recalculates, if the line query succeeds.
				totalTextEdit.EditValue = ValueConverter.wmi(header.Rows[0][StringLookup.alk(-374601676)]);
				supplierLookUp.EditValue = ValueConverter.wmh(header.Rows[0][StringLookup.alk(-374449027)]);
				currentDocumentNumber = documentNumber;
				LoadOriginalDetails(documentNumber);
				LoadDetails(documentNumber);
				// Set after LoadDetails, whose RecalculateTotals calls MarkEdited, so the form
				// ends in Saved rather than Editing.
				viewMode = ValueConverter.EditMode.Saved;
				ApplyViewMode();
				editMode = ValueConverter.EditMode.Editing;
				// Called with null arguments to sync the item column, detail button, picture and
				// location list with the selected row; the handler does not read its arguments.
				OnDetailSelectionChanged(null, null);
			}
			else
			{
				editMode = ValueConverter.EditMode.None;
			}
		}
	}
	/// <summary>
	/// Rebuilds detailTable from the stored lines. Each line gets the loaded status and is
	/// renumbered 1, 2, 3 in query order. Unit, quantity and location are copied into the
	/// loaded-copy columns used for reversals. CreateDetailTable runs only after the query
	/// succeeds, so a failed query leaves the grid, pending deletions and lastLineId untouched.
	/// </summary>
	private void LoadDetails(string documentNumber)
	{
		int index;
		DataTable details;
		DataRow newRow;
		int lineNumber = 0;
		dataAccess.uf(StringLookup.alk(-374791292));
		dataAccess.uf(StringLookup.alk(-374598005), documentNumber);
		details = null;
		int status = dataAccess.uf(detailTableName, ref details);
		if (status > 0)
		{
			return;
		}
		CreateDetailTable();
		if (details != null)
		{
			for (index = 0; index < details.Rows.Count; index++)
			{
				newRow = detailTable.NewRow();
				// lastLineId ends as the largest number wlw gives for any loaded line id. If wlw
				// gives 3, 9 and 4, lastLineId is 9 and the next added line uses 10.
				lineNumber = System.Convert.ToInt32(ValueConverter.wlw(ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374597164)])));
				newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374597164)]);
				newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				newRow[StringLookup.alk(-374521051)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374521051)]);
				newRow[StringLookup.alk(-374597320)] = index + 1;
				newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374550112)]);
				newRow[StringLookup.alk(-374572288)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374572288)]);
				newRow[StringLookup.alk(-374602098)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374602098)]);
				newRow[StringLookup.alk(-374449883)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374449883)]);
				newRow[StringLookup.alk(-374791159)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374449883)]);
				newRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374601142)]);
				newRow[StringLookup.alk(-374791143)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374601142)]);
				newRow[StringLookup.alk(-374446797)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374446797)]);
				newRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374550140)]);
				newRow[StringLookup.alk(-374791063)] = ValueConverter.wmh(details.Rows[index][StringLookup.alk(-374550140)]);
				newRow[StringLookup.alk(-374550213)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374550213)]);
				newRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374600381)]);
				newRow[StringLookup.alk(-374600381)] = ValueConverter.wmi(details.Rows[index][StringLookup.alk(-374600381)]);
				detailTable.Rows.Add(newRow);
				if (lineNumber > lastLineId)
				{
					lastLineId = lineNumber;
				}
			}
		}
		// Rebinding and recalculating make the grid and the header totals match the stored lines.
		detailGrid.DataSource = detailTable;
		RecalculateTotals();
		details = null;
	}
	/// <summary>
	/// Fills originalDetailTable from two queries. The first is filtered by document and moduleCode
	/// and keeps each key as stored. The second is filtered by document only and appends a fixed
	/// suffix to each key so QueueRemovedLines can tell those rows apart. Every row gets the loaded
	/// status. The table is recreated only after the first query succeeds; if the second fails, the
	/// first query's rows remain.
	/// </summary>
	private void LoadOriginalDetails(string documentNumber)
	{
		dataAccess.uf(StringLookup.alk(-374804024));
		dataAccess.uf(StringLookup.alk(-374598005), documentNumber);
		dataAccess.uf(StringLookup.alk(-374804126), moduleCode);
		DataTable lines = null;
		int index, conversionIndex;
		DataRow newRow, conversionRow;
		int status = dataAccess.uf(StringLookup.alk(-374537635), ref lines);
		if (status > 0)
		{
			return;
		}
		CreateOriginalTable();
		if (lines != null)
		{
			for (index = 0; index < lines.Rows.Count; index++)
			{
				newRow = originalDetailTable.NewRow();
				newRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(lines.Rows[index][StringLookup.alk(-374850337)]);
				newRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				newRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(lines.Rows[index][StringLookup.alk(-374550112)]);
				newRow[StringLookup.alk(-374851023)] = ValueConverter.wmh(lines.Rows[index][StringLookup.alk(-374851023)]);
				originalDetailTable.Rows.Add(newRow);
			}
		}
		lines = null;
		dataAccess.uf(StringLookup.alk(-374804108));
		dataAccess.uf(StringLookup.alk(-374598005), documentNumber);
		lines = null;
		status = dataAccess.uf(StringLookup.alk(-374537635), ref lines);
		if (status > 0)
		{
			return;
		}
		if (lines != null)
		{
			for (conversionIndex = 0; conversionIndex < lines.Rows.Count; conversionIndex++)
			{
				conversionRow = originalDetailTable.NewRow();
				conversionRow[StringLookup.alk(-374597164)] = ValueConverter.wmh(lines.Rows[conversionIndex][StringLookup.alk(-374850337)]);
				conversionRow[StringLookup.alk(-374597339)] = StringLookup.alk(-374598350);
				conversionRow[StringLookup.alk(-374550112)] = ValueConverter.wmh(lines.Rows[conversionIndex][StringLookup.alk(-374550112)]);
				conversionRow[StringLookup.alk(-374851023)] = ValueConverter.wmh(lines.Rows[conversionIndex][StringLookup.alk(-374851023)]) + StringLookup.alk(-374803840);
				originalDetailTable.Rows.Add(conversionRow);
			}
		}
		lines = null;
	}
	/// <summary>
	/// Deletes the whole document for the period. A gateway status of 2 blocks the delete, with a
	/// message only when interactive. Interactive calls also need AuthorizationDialog.gdr to return
	/// 1 and a Yes answer. With editMode None no header was found on load, so only the form is
	/// reset; Editing or Saved runs one delete batch. Any other editMode, such as Submitted, does
	/// nothing after the prompts.
	/// </summary>
	private void DiscardDocument(bool interactive)
	{
		string documentNumber;
		RecordWriter writer;
		string message = string.Empty;
		int result = 0;
		documentNumber = BuildDocumentNumber();
		if (recordGateway.ResolveStatusByKind(documentNumber, moduleCode) == 2)
		{
			if (interactive)
			{
				message = string.Format(StringLookup.alk(-374804660), documentNumber);
				MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return;
		}
		ValueConverter.wlt(0);
		if (interactive)
		{
			AuthorizationDialog authorization = new AuthorizationDialog();
			int authorized = authorization.gdr();
			if (authorized != 1)
			{
				return;
			}
			message = string.Format(StringLookup.alk(-374791501), new object[0]);
			if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		if (this.editMode == ValueConverter.EditMode.None)
		{
			ValueConverter.wlt(50);
			viewMode = ValueConverter.EditMode.Submitted;
			editMode = ValueConverter.EditMode.None;
			ApplyViewMode();
			ValueConverter.wlt(100);
			ResetForm();
		}
		else if (this.editMode == ValueConverter.EditMode.Editing || this.editMode == ValueConverter.EditMode.Saved)
		{
			writer = new RecordWriter();
			string errorText = string.Empty;
			ValueConverter.wlt(15);
			recordGateway.BuildCommandBatch(documentNumber, moduleCode, ref writer);
			recordGateway.QueueSimpleCommand(documentNumber, moduleCode, StringLookup.alk(-374582215), ref writer);
			ValueConverter.wlt(30);
			// The stored lines are read from the database while the batch is being built, so the
			// reversal undoes what was saved, not unsaved grid edits.
			QueueStockReversal(documentNumber, ref writer);
			ValueConverter.wlt(50);
			writer.dly(RecordWriter.BatchKind.Delete, detailTableName);
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), (object)documentNumber, string.Empty);
			writer.dlz();
			ValueConverter.wlt(80);
			writer.dly(RecordWriter.BatchKind.Delete, headerTableName);
			writer.dly(StringLookup.alk(-374597610), StringLookup.alk(-374582135), (object)documentNumber, string.Empty);
			writer.dlz();
			result = writer.dly(out errorText);
			writer = null;
			// On failure the form keeps the document and its modes, and the writer's error text is
			// shown.
			if (result == 0)
			{
				viewMode = ValueConverter.EditMode.Submitted;
				editMode = ValueConverter.EditMode.None;
				ApplyViewMode();
				ValueConverter.wlt(100);
				ResetForm();
			}
			else
			{
				message = string.Format(StringLookup.alk(-374804796), documentNumber);
				ErrorReporter.ShowTextDialog(message, errorText);
			}
		}
	}
	/// <summary>
	/// For each stored line, queues a status flag with its quantity negated, the inverse of the
	/// positive flag SaveDocument queues for added lines; a stored quantity of 4 queues -4. A
	/// failed query or a null table queues nothing, and the discard still goes ahead.
	/// </summary>
	private void QueueStockReversal(string documentNumber, ref RecordWriter writer)
	{
		dataAccess.uf(StringLookup.alk(-374791641));
		dataAccess.uf(StringLookup.alk(-374598005), documentNumber);
		DataTable lines = null;
		int status = dataAccess.uf(detailTableName, ref lines);
		if (status > 0)
		{
			return;
		}
		if (lines == null)
		{
			return;
		}
		foreach (DataRow row in lines.Rows)
		{
			recordGateway.QueueStatusFlag(ValueConverter.wmh(row[StringLookup.alk(-374550543)]), ValueConverter.wmh(row[StringLookup.alk(-374449883)]), ValueConverter.wmh(row[StringLookup.alk(-374550746)]), -1d * ValueConverter.wmi(row[StringLookup.alk(-374597274)]), ValueConverter.wmh(row[StringLookup.alk(-374572288)]), ref writer);
		}
		lines = null;
	}
	/// <summary>
	/// SaveDocument runs between ValueConverter.tcb and tcc, and the same pair wraps
	/// DiscardDocument.
	/// </summary>
	private void OnSaveClick(object sender, System.EventArgs e)
	{
		ValueConverter.tcb();
		SaveDocument();
		ValueConverter.tcc();
	}
	private void OnDiscardClick(object sender, System.EventArgs e)
	{
		ValueConverter.tcb();
		DiscardDocument(true);
		ValueConverter.tcc();
	}
	private void OnCloseClick(object sender, System.EventArgs e)
	{
		this.Close();
	}
	/// <summary>
	/// Reads the first selected row and swallows any exception while reading, so an empty item
	/// means there is no usable selection. After the gateway check, where 2 blocks, and a Yes
	/// answer, the row is queued in deletedDetailTable and removed from the grid. Its line id then
	/// goes with originalDetailTable to ValueConverter.tcb before the totals are recomputed.
	/// </summary>
	private void OnDeleteRowClick(object sender, System.EventArgs e)
	{
		int rowHandle = -1;
		DataRow deletedRow;
		string item = string.Empty;
		string lineId = string.Empty;
		string message;
		string location = string.Empty;
		string refCode = string.Empty;
		string unit = string.Empty;
		double qty = 0d;
		message = string.Empty;
		string documentNumber = BuildDocumentNumber();
		try
		{
			rowHandle = detailView.GetSelectedRows()[0];
			item = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112))).ToString();
			lineId = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164))).ToString();
			qty = System.Convert.ToDouble(detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374601142)));
			location = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140))).ToString();
			refCode = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374572288))).ToString();
			unit = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374449883))).ToString();
		}
		catch (Exception)
		{
		}
		if (item.Equals(string.Empty))
		{
			return;
		}
		if (recordGateway.SaveCodedEntry(documentNumber, item, lineId, moduleCode) == 2)
		{
			message = string.Format(StringLookup.alk(-374805239), item);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		message = string.Format(StringLookup.alk(-374598552), item);
		if (MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			deletedRow = deletedDetailTable.NewRow();
			deletedRow[StringLookup.alk(-374597164)] = lineId;
			deletedRow[StringLookup.alk(-374550112)] = item;
			// The loaded copies, not the current cells, go into the deleted row, so the reversal
			// at save matches what was stored. The current status goes in too, so a line added and
			// deleted before saving is not reversed.
			deletedRow[StringLookup.alk(-374601142)] = ValueConverter.wmi(detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374791143)));
			deletedRow[StringLookup.alk(-374550140)] = ValueConverter.wmh(detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374791063)));
			deletedRow[StringLookup.alk(-374572288)] = refCode;
			deletedRow[StringLookup.alk(-374449883)] = ValueConverter.wmh(detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374791159)));
			deletedRow[StringLookup.alk(-374597339)] = ValueConverter.wmh(detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374597339)));
			deletedDetailTable.Rows.Add(deletedRow);
			detailView.DeleteRow(rowHandle);
			ValueConverter.tcb(originalDetailTable, lineId);
			ValueConverter.wmd((DataTable)detailGrid.DataSource);
			RecalculateTotals();
		}
	}
	/// <summary>
	/// Opens EntryEditorForm for the selected line with the quantity scaled by FetchScaledValue.
	/// The editor is given the same originalDetailTable object, not a copy. Lines whose type equals
	/// the excluded value get a message instead, and the form moves to Editing only when
	/// editor.wea() returns true.
	/// </summary>
	private void OnEditRowClick(object sender, System.EventArgs e)
	{
		int rowHandle = -1;
		string item = string.Empty;
		string rowType = string.Empty;
		string message = string.Empty;
		string lineId = string.Empty;
		string location = string.Empty;
		double qty = 0d;
		double scaledQty = 0d;
		try
		{
			rowHandle = detailView.GetSelectedRows()[0];
			item = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112))).ToString();
			lineId = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164))).ToString();
			location = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140))).ToString();
			rowType = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051))).ToString();
			qty = (double)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374601142));
		}
		catch (Exception)
		{
		}
		if (item.Equals(string.Empty))
		{
			message = string.Format(StringLookup.alk(-374805342), new object[0]);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		if (rowType.Equals(StringLookup.alk(-374582079)))
		{
			message = string.Format(StringLookup.alk(-374805353), new object[0]);
			MessageBox.Show(message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		scaledQty = recordGateway.FetchScaledValue(item, location, qty);
		EntryEditorForm editor = new EntryEditorForm(item, lineId, null, scaledQty, moduleCode, originalDetailTable);
		editor.ShowDialog();
		if (editor.wea())
		{
			MarkEdited();
		}
		editor.Dispose();
	}
	/// <summary>
	/// A negative row handle unlocks the item column; -1 is also what remains when reading the
	/// selection throws. Pending totals are flushed first. With an item present, detailButton is
	/// enabled only for the checked type, the picture and caption are loaded, and the location list
	/// is refilled for that item.
	/// </summary>
	private void OnDetailSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
		int rowHandle = -1;
		string item = string.Empty;
		string rowType = string.Empty;
		try
		{
			rowHandle = detailView.GetSelectedRows()[0];
			item = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112))).ToString();
			rowType = ((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374521051))).ToString();
			((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550140))).ToString();
		}
		catch (Exception)
		{
		}
		if (rowHandle < 0)
		{
			// new row being entered
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			itemCodeColumn.OptionsColumn.AllowEdit = false;
		}
		if (totalsPending)
		{
			RecalculateTotals();
			totalsPending = false;
		}
		if (item.Equals(string.Empty))
		{
			detailButton.Enabled = false;
			return;
		}
		if (rowType.Equals(StringLookup.alk(-374582255)))
		{
			detailButton.Enabled = true;
		}
		else
		{
			detailButton.Enabled = false;
		}
		// Even on a negative handle, a row that already has an item locks the code column.
		itemCodeColumn.OptionsColumn.AllowEdit = false;
		recordGateway.LoadImageAndCaption(item, itemPicture, pictureCaptionLabel);
		allocationEngine.msv(locationRepositoryCombo, item);
	}
	/// <summary>
	/// Handles three columns. The item column fills the line from the lookup held in
	/// documentContext, and the quantity and price columns recompute the line total. Each call ends
	/// by recomputing the header totals and setting totalsPending so they are recomputed once more
	/// later.
	/// </summary>
	private void OnDetailCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		double price, qty;
		string[] parts;
		double discount, total;
		string location, status;
		int lineCount;
		string itemName, itemCode, rowType, refCode;
		object newValue = e.Value;
		qty = 0d;
		price = 0d;
		discount = 0d;
		total = 0d;
		itemName = string.Empty;
		location = string.Empty;
		itemCode = string.Empty;
		rowType = string.Empty;
		status = string.Empty;
		refCode = string.Empty;
		lineCount = 0;
		int lineNo = -1;
		try
		{
			status = ((object)detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597339))).ToString();
		}
		catch (Exception)
		{
		}
		if (e.Column.FieldName.Equals(StringLookup.alk(-374550112)))
		{
			// These values were stored by OnDetailValidatingEditor for the code just accepted;
			// documentContext.jzh() is then called with no arguments.
			itemCode = documentContext.waz();
			itemName = documentContext.jzk();
			location = documentContext.jzl();
			rowType = documentContext.jzo();
			price = documentContext.wba();
			refCode = documentContext.jzp();
			documentContext.jzh();
			lineCount = ValueConverter.tca(detailTable);
			qty = 1d;
			// qty starts at 1 and lineNo at -1. A read that throws leaves them at those values, so
			// a fresh line keeps quantity 1 and takes the new-line path.
			try
			{
				qty = System.Convert.ToDouble(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
				lineNo = System.Convert.ToInt32(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597320)));
			}
			catch (Exception)
			{
			}
			// The price from the lookup is replaced by FetchConvertedAmount for the item and
			// location at a factor of 1.
			price = recordGateway.FetchConvertedAmount(itemCode, location, AppSettings.UserId, 1d);
			string lineId = string.Empty;
			// A lineNo of 0 or less means the line has no number yet. lastLineId is incremented
			// first, so with lastLineId 9 the new id ends with 10. The id joins the document
			// number, the current tick count, ValueConverter.tca(20) and that number with the same
			// separator. The line number is one more than what tca returns for detailTable.
			if (lineNo <= 0)
			{
				lastLineId++;
				lineCount++;
				parts = new string[7];
				parts[0] = BuildDocumentNumber();
				parts[1] = StringLookup.alk(-374586280);
				parts[2] = System.DateTime.Now.Ticks.ToString();
				parts[3] = StringLookup.alk(-374586280);
				parts[4] = ValueConverter.tca(20);
				parts[5] = StringLookup.alk(-374586280);
				parts[6] = lastLineId.ToString();
				lineId = string.Concat(parts);
				// An empty status gets the added-line status. SaveDocument then inserts the line,
				// and a delete before saving skips the reversal.
				if (status.Equals(string.Empty))
				{
					detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597890));
				}
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597164), lineId);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597320), lineCount);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), refCode);
				// New lines take their unit from AppSettings.buo.
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374449883), AppSettings.buo);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), location);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), qty);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), rowType);
				itemCodeColumn.OptionsColumn.AllowEdit = false;
			}
			else
			{
				// An existing line keeps its id, line number and unit, and takes only the new
				// item's details.
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374602098), itemName);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374572288), refCode);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550140), location);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), qty);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374521051), rowType);
			}
			// The location list is refilled for the new item.
			allocationEngine.msv(locationRepositoryCombo, itemCode);
		}
		else if (e.Column.FieldName.Equals(StringLookup.alk(-374601142)))
		{
			try
			{
				price = System.Convert.ToDouble(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
				qty = System.Math.Abs(System.Convert.ToDouble(newValue));
				discount = 0d;
				// With discount fixed at 0 the total is qty times price. Quantity -3 at price 2.5
				// gives 7.5 because the quantity is made absolute first.
				total = qty * (price - discount / 100 * price);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), total);
				// An added line keeps its added status; any other line is marked as edited so
				// SaveDocument updates it.
				if (!status.Equals(StringLookup.alk(-374597890)))
				{
					detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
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
				// Here both price and quantity are made absolute before the same calculation.
				price = System.Math.Abs(System.Convert.ToDouble(newValue));
				qty = System.Math.Abs(System.Convert.ToDouble(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142))));
				discount = 0d;
				total = qty * (price - discount / 100 * price);
				detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374600381), total);
				if (!status.Equals(StringLookup.alk(-374597890)))
				{
					detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374597339), StringLookup.alk(-374597910));
				}
			}
			catch (Exception)
			{
			}
		}
		RecalculateTotals();
		totalsPending = true;
	}
	/// <summary>
	/// When the focused column is the location column of a line that has an item, the price is
	/// fetched again from FetchConvertedAmount, using the value being entered (held in unit) as the
	/// second argument.
	/// </summary>
	private void OnDetailCellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		string item = string.Empty;
		string unit = string.Empty;
		string focusedField = string.Empty;
		double price = 0d;
		try
		{
			item = System.Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
			focusedField = detailView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (item.Equals(string.Empty))
		{
			return;
		}
		if (focusedField.Equals(StringLookup.alk(-374550140)))
		{
			unit = ((object)e.Value).ToString();
			price = recordGateway.FetchConvertedAmount(item, unit, AppSettings.UserId, 1d);
			detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
		}
	}
	/// <summary>
	/// Runs when the grid commits a row. A missing item marks the row invalid after sending keys.
	/// For lines of the checked type the quantity is floored, and on a new row EntryEditorForm
	/// opens with the scaled quantity. Quantity and price are then stored as absolute values, so
	/// -2.7 becomes 3 for the checked type (floor gives -3) and 2.7 otherwise.
	/// </summary>
	private void OnDetailValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
	{
		double qty = 0d;
		double price = 0d;
		string item;
		double scaledQty = 0d;
		string rowType = string.Empty;
		string location = string.Empty;
		item = string.Empty;
		string lineId = string.Empty;
		try
		{
			qty = System.Convert.ToDouble(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374601142)));
			price = System.Convert.ToDouble(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550213)));
			rowType = System.Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374521051)));
			item = System.Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550112)));
			location = System.Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374550140)));
			lineId = System.Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringLookup.alk(-374597164)));
		}
		catch (Exception)
		{
		}
		if (item.Equals(string.Empty))
		{
			System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374598566));
			e.Valid = false;
		}
		if (rowType.Equals(StringLookup.alk(-374582255)))
		{
			qty = System.Math.Floor(qty);
			if (isNewRow)
			{
				scaledQty = recordGateway.FetchScaledValue(item, location, qty);
				EntryEditorForm editor = new EntryEditorForm(item, lineId, null, scaledQty, moduleCode, originalDetailTable);
				editor.ShowDialog();
				editor.Dispose();
			}
		}
		qty = System.Math.Abs(qty);
		price = System.Math.Abs(price);
		detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374601142), qty);
		detailView.SetRowCellValue(e.RowHandle, StringLookup.alk(-374550213), price);
		RefreshItemState(true);
		// Only a row still on a negative handle unlocks the item column.
		if (e.RowHandle < 0)
		{
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		}
		// Clearing isNewRow here ends the window in which OnDetailValidatingEditor accepts a new
		// item code.
		isNewRow = false;
	}
	/// <summary>
	/// Validates only edits to the item column. Blank input passes, and any other code is refused
	/// on an existing row. On a new row LoadRecordDetails looks the input up and fills the picture,
	/// caption and the ref values. A result of 0 or 1 stores them in documentContext and replaces
	/// the typed text with the code found; any other result clears the value and refuses it with
	/// szq.
	/// </summary>
	private void OnDetailValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
	{
		int rowHandle;
		string code, input;
		int lookupResult;
		string focusedField = string.Empty;
		rowHandle = -1;
		double conversion = 0d;
		code = string.Empty;
		string description = string.Empty;
		string itemName = string.Empty;
		string location = string.Empty;
		string rowType = string.Empty;
		input = string.Empty;
		string refCode = string.Empty;
		string extraInfo = string.Empty;
		try
		{
			focusedField = detailView.FocusedColumn.FieldName;
			rowHandle = detailView.GetSelectedRows()[0];
			((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374597339))).ToString();
			((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374550112))).ToString();
			((object)detailView.GetRowCellValue(rowHandle, StringLookup.alk(-374597164))).ToString();
		}
		catch (Exception)
		{
		}
		if (focusedField.Equals(StringLookup.alk(-374550112)))
		{
			try
			{
				input = ((object)e.Value).ToString().Trim();
			}
			catch (Exception)
			{
			}
			if (input.ToString().Equals(string.Empty))
			{
				return;
			}
			if (!isNewRow)
			{
				e.ErrorText = ValueConverter.szv;
				e.Valid = false;
				return;
			}
			lookupResult = recordGateway.LoadRecordDetails(input, itemPicture, pictureCaptionLabel, ref code, ref description, ref itemName, ref location, ref conversion, ref rowType, ref refCode, ref extraInfo);
			if (lookupResult == 0 || lookupResult == 1)
			{
				documentContext.jzh(code);
				documentContext.jzj(description);
				documentContext.jzk(itemName);
				documentContext.jzl(location);
				documentContext.jzo(rowType);
				// jzh is given the code earlier and the conversion value here.
				documentContext.jzh(conversion);
				documentContext.jzp(refCode);
				documentContext.jzn(extraInfo);
				if (lookupResult == 0)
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
				System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374598566));
				System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374598566));
				e.ErrorText = ValueConverter.szq;
				e.Value = null;
				e.Valid = false;
			}
		}
	}
	private void OnClockTick(object sender, System.EventArgs e)
	{
		// Rewrites the clock editor with the current time on every tick.
		clockTextEdit.Text = System.DateTime.Now.ToString(StringLookup.alk(-374598738));
	}
	/// <summary>
	/// Closing is refused while ValidateQuantities finds a mismatch, after its warning. In Editing
	/// or None the user is asked: Yes saves and keeps the form open, so it has to be closed again,
	/// and Cancel keeps it open. No closes, and in None it first discards without prompts. Other
	/// view modes close without asking.
	/// </summary>
	private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		int validation = ValidateQuantities();
		if (validation == 1)
		{
			e.Cancel = true;
			return;
		}
		if (viewMode == ValueConverter.EditMode.Editing || viewMode == ValueConverter.EditMode.None)
		{
			DialogResult answer = MessageBox.Show(StringLookup.alk(-374777136), AppInfo.ezh, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				SaveDocument();
				e.Cancel = true;
				return;
			}
			if (answer == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (answer == DialogResult.No && viewMode == ValueConverter.EditMode.None)
			{
				// The false argument skips DiscardDocument's messages, authorization and
				// confirmation.
				DiscardDocument(false);
			}
		}
		ValueConverter.wlx(ValueConverter.taf);
	}
	private void OnFetchClick(object sender, System.EventArgs e)
	{
	}
	/// <summary>
	/// F11 saves and F12 discards only when their buttons are enabled. Ctrl+P fetches, Ctrl+End
	/// closes, PageDown moves focus between the grid and the back button, and PageUp focuses the
	/// supplier lookup. Enter sends keys and then passes through the switch, which has no Enter
	/// case.
	/// </summary>
	private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Enter)
		{
			System.Windows.Forms.SendKeys.Send(StringLookup.alk(-374573042));
		}
		switch (e.KeyCode)
		{
			case System.Windows.Forms.Keys.F11:
				e.Handled = true;
				if (saveButton.Enabled)
				{
					OnSaveClick(null, null);
				}
				break;
			case System.Windows.Forms.Keys.F12:
				e.Handled = true;
				if (discardButton.Enabled)
				{
					OnDiscardClick(null, null);
				}
				break;
			case System.Windows.Forms.Keys.P:
				if (e.Control && fetchButton.Enabled)
				{
					OnFetchClick(null, null);
				}
				break;
			case System.Windows.Forms.Keys.End:
				if (e.Control)
				{
					OnCloseClick(null, null);
				}
				break;
			case System.Windows.Forms.Keys.PageDown:
				if (!detailGrid.Focused)
				{
					detailGrid.Focus();
				}
				else
				{
					backButton.Focus();
				}
				break;
			case System.Windows.Forms.Keys.PageUp:
				supplierLookUp.Focus();
				break;
		}
	}
	private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Delete removes the selected line. Every other key goes to OnFormKeyDown because
		// OnGridEnter turns KeyPreview off, and the form would not otherwise see keys typed in the
		// grid.
		if (e.KeyCode == System.Windows.Forms.Keys.Delete)
		{
			OnDeleteRowClick(null, null);
		}
		else
		{
			OnFormKeyDown(sender, e);
		}
	}
	private void OnGridEnter(object sender, System.EventArgs e)
	{
		// KeyPreview stays off while the grid has focus and is turned back on when the grid loses
		// it. Leaving the grid also flushes totals still pending from cell edits.
		this.KeyPreview = false;
		ValueConverter.wlx(ValueConverter.tav);
	}
	private void OnGridLeave(object sender, System.EventArgs e)
	{
		this.KeyPreview = true;
		if (totalsPending)
		{
			RecalculateTotals();
			totalsPending = false;
		}
	}
	/// <summary>
	/// These Enter handlers only pass a value to ValueConverter.wlx as focus moves; the action
	/// buttons pass an empty string.
	/// </summary>
	private void OnBackEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbn);
	}
	private void OnDetailButtonEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbn);
	}
	private void OnSupplierEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(ValueConverter.tbn);
	}
	private void OnSaveEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}
	private void OnDiscardEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}
	private void OnFetchEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}
	private void OnCloseEnter(object sender, System.EventArgs e)
	{
		ValueConverter.wlx(string.Empty);
	}
	private void OnDetailInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
	{
		// NoAction stops the grid from acting on its own for a row that OnDetailValidateRow marks
		// invalid.
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}
	/// <summary>
	/// Sets isNewRow when the grid starts a row on a negative handle and it was not already set,
	/// calling RefreshItemState(false) first if the item column is focused. A non-negative handle
	/// clears it.
	/// </summary>
	private void OnDetailInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
	{
		string focusedField = string.Empty;
		focusedField = detailView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!isNewRow)
			{
				if (focusedField.Equals(StringLookup.alk(-374550112)))
				{
					RefreshItemState(false);
				}
				isNewRow = true;
			}
		}
		else
		{
			isNewRow = false;
		}
	}
	private void OnDetailViewKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
	}
	private void OnDetailRowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		// The totals are recomputed whenever the grid commits a row.
		RecalculateTotals();
	}
	private void OnDetailPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		// The grid's context menu is turned off.
		e.Allow = false;
	}
	/// <summary>
	/// Applies the same item-column locking as OnDetailSelectionChanged, but driven by the focused
	/// row.
	/// </summary>
	private void OnDetailFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			// new row being entered
			itemCodeColumn.OptionsColumn.AllowEdit = true;
		}
		else
		{
			itemCodeColumn.OptionsColumn.AllowEdit = false;
		}
	}
	/// <summary>
	/// Normalises cell values as the grid assigns their editors. A quantity of 0 or less becomes
	/// its absolute value and 0 becomes 1, so -4 gives 4. A negative value in the price column or
	/// the other listed column becomes positive. Null and DBNull cells are skipped.
	/// </summary>
	private void OnDetailCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
	{
		double qty;
		string fieldName = e.Column.FieldName;
		double amount;
		object cellValue;
		int rowHandle = e.RowHandle;
		cellValue = e.CellValue;
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == System.DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringLookup.alk(-374601142)))
		{
			qty = 0d;
			qty = System.Convert.ToDouble(cellValue);
			if (qty <= 0)
			{
				qty = System.Math.Abs(qty);
				if (qty == 0)
				{
					qty = 1;
				}
				detailView.SetRowCellValue(rowHandle, fieldName, qty);
			}
		}
		else if (fieldName.Equals(StringLookup.alk(-374550213)) || fieldName.Equals(StringLookup.alk(-374521268)))
		{
			amount = 0d;
			amount = System.Convert.ToDouble(cellValue);
			if (amount < 0)
			{
				amount = System.Math.Abs(amount);
				detailView.SetRowCellValue(rowHandle, fieldName, amount);
			}
		}
	}
	/// <summary>
	/// After the modal help dialog closes, a non-empty supplier lookup text triggers a reload.
	/// BuildDocumentNumber reads the period settings at that moment.
	/// </summary>
	private void OnHelpClick(object sender, System.EventArgs e)
	{
		HelpDialog dialog = new HelpDialog(StringLookup.alk(-374481669));
		dialog.ShowDialog();
		if (!supplierLookUp.Text.Trim().Equals(string.Empty))
		{
			LoadDocument(BuildDocumentNumber());
		}
	}
}

/*
 * Reads one sheet of a spreadsheet through OLE DB and writes its rows to the database as one of
 * three import kinds, chosen by the importType string. Browsing for a file fills the sheet list.
 * StartImport checks the file, sheet and target, then loads the sheet into sourceTable on the UI
 * thread. It then starts a worker that runs ImportDocumentRows for the third kind, or
 * ImportEntries for the other two. The worker adds messages to the shared log, reports progress
 * through SetProgress, clears isRunning, and then invokes OnImportFinished or OnImportFailed on
 * the UI thread to restore the controls and close the connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class DataImportForm : XtraForm
{
	/// <summary>
	/// Full path of the chosen file. It stays empty until a browse returns a name, and StartImport
	/// refuses to run while it is empty.
	/// </summary>
	private string filePath = string.Empty;

	private QueryRunner queryRunner;

	private LookupBinder lookupBinder;

	private ComboBinder comboBinder;

	private RecordRepository recordRepository;

	/// <summary>
	/// Connection taken from session. It is replaced on each sheet listing and each import start,
	/// and set to null by the finish and failure handlers.
	/// </summary>
	private OleDbConnection connection;

	private OleDbSession session;

	private string importType = string.Empty;

	/// <summary>
	/// Messages gathered during one import, shown by the view-log button. StartImport resets it,
	/// and a worker that ends with an empty log stores a fixed message instead.
	/// </summary>
	private string log = string.Empty;

	/// <summary>
	/// Count of rows that pass the document-row checks. It goes up before each row is saved, so it
	/// also counts rows whose save failed.
	/// </summary>
	private int importedCount;

	private Thread workerThread;

	private DataImportForm.UiCallback finishedCallback;

	private DataImportForm.UiCallback failedCallback;

	/// <summary>
	/// True from worker start until the worker finishes or the user cancels. While it is true,
	/// FormClosing keeps the dialog open.
	/// </summary>
	private bool isRunning;

	/// <summary>
	/// Divisor for progress, taken from the first query in StartImport. It is held as a double so
	/// the percentage division keeps fractions.
	/// </summary>
	private double rowCount;

	/// <summary>
	/// Sheet rows loaded on the UI thread before the worker starts. The worker only reads it
	/// through Select.
	/// </summary>
	private DataTable sourceTable;

	private IContainer components;

	private SimpleButton browseButton;

	private TextEdit fileTextEdit;

	private LabelControl fileLabel;

	private OpenFileDialog openFileDialog;

	private ComboBoxEdit sheetComboBox;

	private LabelControl sheetLabel;

	private CheckEdit optionCheckEdit;

	private LabelControl optionLabel;

	private SimpleButton importButton;

	private ProgressBarControl progressBar;

	private SimpleButton closeButton;

	private SimpleButton viewLogButton;

	private SimpleButton sampleFileButton;

	private LabelControl descriptionLabel;

	private LabelControl titleLabel;

	private LabelControl warningLabel;

	private LookUpEdit targetLookUpEdit;

	private LabelControl targetLabel;

	public DataImportForm(string importType)
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConnectionSettings.ConnectionString);
		this.lookupBinder = new LookupBinder();
		this.comboBinder = new ComboBinder(ConnectionSettings.ConnectionString);
		this.recordRepository = new RecordRepository(ConnectionSettings.ConnectionString);
		this.InitializeImportType();
		this.finishedCallback = new DataImportForm.UiCallback(this.OnImportFinished);
		this.failedCallback = new DataImportForm.UiCallback(this.OnImportFailed);
		this.isRunning = false;
		// importType is stored only after the setup call above, so the Load handler runs that
		// setup again once this value is in place.
		this.importType = importType;
	}

	/// <summary>
	/// Sets the title, description and target value for the current importType. The third kind also
	/// gets a fixed target and a disabled lookup. Any other value leaves the description empty.
	/// </summary>
	private void InitializeImportType()
	{
		string text = string.Empty;
		this.lookupBinder.FillLookUpWithDescriptions(this.targetLookUpEdit, string.Empty);
		if (this.importType.Equals(StringTable.Get(-1823375338)))
		{
			this.titleLabel.Text = StringTable.Get(-1823321968);
			this.targetLookUpEdit.EditValue = string.Empty;
			text = StringTable.Get(-1823321232);
		}
		else if (this.importType.Equals(StringTable.Get(-1823374469)))
		{
			this.titleLabel.Text = StringTable.Get(-1823321455);
			this.targetLookUpEdit.EditValue = string.Empty;
			text = StringTable.Get(-1823320720);
		}
		else if (this.importType.Equals(StringTable.Get(-1823360491)))
		{
			this.titleLabel.Text = StringTable.Get(-1823320941);
			this.targetLookUpEdit.EditValue = this.lookupBinder.GetCodeName(StringTable.Get(-1823349084));
			this.targetLookUpEdit.Enabled = false;
			text = StringTable.Get(-1823320948);
		}
		this.descriptionLabel.Text = text;
		// The warning label is shown only when PlatformInfo reports 64.
		if (PlatformInfo.GetBitness() == 64)
		{
			this.warningLabel.Visible = true;
		}
	}

	private void browseButton_Click(object sender, EventArgs e)
	{
		// FileName is cleared first, so a cancelled dialog leaves it empty and the check below
		// skips the update. The dialog result itself is never read.
		this.openFileDialog.FileName = string.Empty;
		this.openFileDialog.Title = StringTable.Get(-1823303926);
		this.openFileDialog.Multiselect = false;
		this.openFileDialog.Filter = OleDbSession.GetDriverName();
		this.openFileDialog.ShowDialog();
		if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
		{
			this.filePath = this.openFileDialog.FileName.Trim();
			this.fileTextEdit.Text = this.filePath;
			this.LoadSheetNames();
		}
	}

	/// <summary>
	/// Opens the file only to list its tables and fill the sheet combo. If Open returns anything
	/// but zero, the method quits and the old list stays. The session is closed again before
	/// returning.
	/// </summary>
	private void LoadSheetNames()
	{
		this.session = new OleDbSession(this.filePath);
		if (this.session.Open() != 0)
		{
			return;
		}
		this.connection = this.session.GetConnection();
		DataTable schemaTable = this.connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
		this.sheetComboBox.Properties.Items.Clear();
		foreach (object schemaRow in schemaTable.Rows)
		{
			string text = ValueConverter.ToText(((DataRow)schemaRow)[StringTable.Get(-1823303712)]);
			// Two substrings are removed from each schema table name before it is shown.
			// StartImport later places the shown name between fixed text to build its queries.
			text = text.Replace(StringTable.Get(-1823303727), string.Empty).Replace(StringTable.Get(-1823353969), string.Empty);
			this.sheetComboBox.Properties.Items.Add(text);
		}
		this.progressBar.Position = 0;
		this.viewLogButton.Visible = false;
		this.session.Close();
	}

	/// <summary>
	/// Acts as both start and cancel. While the button shows the running caption, a click asks for
	/// confirmation and then stops the worker. Otherwise the file, its existence, the sheet and the
	/// target are checked in that order, and each failed check shows a message and returns.
	/// </summary>
	private void StartImport()
	{
		string text = this.sheetComboBox.Text.Trim();
		string text2 = this.targetLookUpEdit.EditValue.ToString();
		if (this.importButton.Text.Equals(StringTable.Get(-1823217740)))
		{
			if (MessageBox.Show(StringTable.Get(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				// After a confirmed cancel, the worker is stopped and dropped, and the usual
				// finish handler restores the controls.
				this.workerThread.Abort();
				this.workerThread = null;
				this.isRunning = false;
				this.OnImportFinished();
			}
			return;
		}
		if (this.filePath.Equals(string.Empty))
		{
			MessageBox.Show(StringTable.Get(-1823303719), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (!System.IO.File.Exists(this.filePath))
		{
			MessageBox.Show(StringTable.Get(-1823303783), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (text.Equals(string.Empty))
		{
			MessageBox.Show(StringTable.Get(-1823304096), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The message for an empty target depends on the import kind, and focus moves to the
		// lookup so the user can fill it in.
		if (text2.Equals(string.Empty))
		{
			string text3 = string.Empty;
			if (this.importType.Equals(StringTable.Get(-1823375338)))
			{
				text3 = StringTable.Get(-1823304128);
			}
			else if (this.importType.Equals(StringTable.Get(-1823374469)))
			{
				text3 = StringTable.Get(-1823304155);
			}
			else if (this.importType.Equals(StringTable.Get(-1823360491)))
			{
				text3 = StringTable.Get(-1823320411);
			}
			MessageBox.Show(text3, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.targetLookUpEdit.Focus();
			return;
		}
		this.log = string.Empty;
		DataTable countTable = new DataTable(StringTable.Get(-1823304183));
		this.session = null;
		this.session = new OleDbSession(this.filePath);
		// Unlike the sheet listing, this open passes the checkbox state. A non-zero result ends
		// the method silently with the controls unchanged.
		if (this.session.Open(this.optionCheckEdit.Checked, true) != 0)
		{
			return;
		}
		this.connection = this.session.GetConnection();
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(-1823303947) + text + StringTable.Get(-1823303978), this.connection);
		OleDbDataReader oleDbDataReader;
		try
		{
			oleDbDataReader = oleDbCommand.ExecuteReader();
			countTable.Load(oleDbDataReader);
		}
		catch (Exception ex)
		{
			// A query failure is logged and reported through OnImportFailed directly, since no
			// worker has started yet.
			this.log = this.log + StringTable.Get(-1823303972) + ex.Message + StringTable.Get(-1823355094);
			this.isRunning = false;
			this.OnImportFailed();
			return;
		}
		// Only the first column of the last row is kept. With one row holding 12, rowCount becomes
		// 12.
		foreach (DataRow dataRow in countTable.Rows)
		{
			this.rowCount = ValueConverter.ToInt(dataRow[0]);
		}
		this.viewLogButton.Visible = false;
		this.sourceTable = null;
		this.sourceTable = new DataTable(StringTable.Get(-1823304183));
		oleDbCommand = new OleDbCommand(StringTable.Get(-1823303264) + text + StringTable.Get(-1823303978), this.connection);
		try
		{
			oleDbDataReader = oleDbCommand.ExecuteReader();
			this.sourceTable.Load(oleDbDataReader);
		}
		catch (Exception ex2)
		{
			this.log = this.log + StringTable.Get(-1823303972) + ex2.Message + StringTable.Get(-1823355094);
			this.isRunning = false;
			this.OnImportFailed();
			return;
		}
		// The import button stays enabled as long as the form is, so it can act as the cancel
		// button. The other inputs are locked until a finish or failure handler unlocks them.
		this.importButton.Enabled = base.Enabled;
		this.closeButton.Enabled = false;
		this.browseButton.Enabled = false;
		this.importButton.Text = StringTable.Get(-1823217740);
		this.optionCheckEdit.Enabled = false;
		this.sheetComboBox.Enabled = false;
		this.targetLookUpEdit.Enabled = false;
		this.isRunning = true;
		// Only the third kind builds a header and numbered lines. The other two kinds write one
		// record per row.
		if (this.importType.Equals(StringTable.Get(-1823360491)))
		{
			this.workerThread = new Thread(this.ImportDocumentRows);
		}
		else
		{
			this.workerThread = new Thread(this.ImportEntries);
		}
		this.workerThread.Start();
	}

	/// <summary>
	/// Made from the period key, a separator and importType, so each period and kind shares one
	/// document number.
	/// </summary>
	private string GetDocumentNumber()
	{
		return this.GetPeriodKey() + StringTable.Get(-1823307306) + this.importType;
	}

	/// <summary>
	/// Year, a separator, then Month formatted with a fixed format string, both taken from
	/// AppSettings.
	/// </summary>
	private string GetPeriodKey()
	{
		return AppSettings.Year.ToString() + StringTable.Get(-1823345371) + AppSettings.Month.ToString(StringTable.Get(-1823390510));
	}

	private DateTime GetPeriodStart()
	{
		return new DateTime(AppSettings.Year, AppSettings.Month, 1);
	}

	/// <summary>
	/// Returns the highest stored line number for the current document, or 0. It runs two setup
	/// commands and then a query. If that query returns above zero, 0 is used. Otherwise the
	/// line-number column of the last row wins. If the last row holds 7, new lines start at 8.
	/// </summary>
	private int GetLastLineNumber()
	{
		int result = 0;
		string text = this.GetDocumentNumber();
		this.queryRunner.Run(StringTable.Get(-1823320437));
		this.queryRunner.Run(StringTable.Get(-1823373491), text);
		DataTable dataTable = null;
		if (this.queryRunner.Run(StringTable.Get(-1823256151), ref dataTable) > 0)
		{
			return result;
		}
		foreach (object row in dataTable.Rows)
		{
			result = ValueConverter.ToInt(((DataRow)row)[StringTable.Get(-1823374234)]);
		}
		return result;
	}

	/// <summary>
	/// Worker for the third kind. It creates the document header if the existence check returns 0,
	/// then adds one numbered line per valid sheet row. A conversion error stops the loop and
	/// reports failure. Lines saved before that remain in place.
	/// </summary>
	private void ImportDocumentRows()
	{
		double total = this.rowCount;
		double rowIndex = 0.0;
		double percent = 0.0;
		int lineNumber = this.GetLastLineNumber() + 1;
		string headerTable = string.Empty;
		string lineTable = string.Empty;
		string category = string.Empty;
		string text = this.GetDocumentNumber();
		DateTime date = this.GetPeriodStart();
		// Table names and category are set only for the third kind. StartImport runs this worker
		// only for that kind.
		if (this.importType.Equals(StringTable.Get(-1823360491)))
		{
			headerTable = StringTable.Get(-1823256168);
			lineTable = StringTable.Get(-1823256151);
			category = StringTable.Get(-1823360491);
			this.importedCount = 0;
		}
		if (this.queryRunner.Run(headerTable, StringTable.Get(-1823373964), text) == 0)
		{
			this.queryRunner.Run(QueryRunner.CommandOption.Insert, headerTable);
			this.queryRunner.AddValue(StringTable.Get(-1823373964), text);
			this.queryRunner.AddValue(StringTable.Get(-1823374061), AppSettings.StoreId);
			this.queryRunner.AddValue(StringTable.Get(-1823345512), AppSettings.CompanyId);
			this.queryRunner.AddValue(StringTable.Get(-1823373854), 1);
			this.queryRunner.AddValue(StringTable.Get(-1823373840), date);
			this.queryRunner.AddValue(StringTable.Get(-1823256181), date);
			this.queryRunner.AddValue(StringTable.Get(-1823343491), category);
			this.queryRunner.AddValue(StringTable.Get(-1823373877), AppContext.UserName);
			this.queryRunner.AddValue(StringTable.Get(-1823342991), DateTime.Now);
			this.queryRunner.AddValue(StringTable.Get(-1823256456), this.targetLookUpEdit.EditValue);
			try
			{
				this.queryRunner.Save();
			}
			catch (DataAccessException ex)
			{
				// A header save failure is logged, but the lines are still written.
				this.log = this.log + StringTable.Get(-1823303144) + text + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
			}
		}
		DataRow[] rows = this.sourceTable.Select();
		foreach (DataRow dataRow in rows)
		{
			rowIndex += 1.0;
			try
			{
				// Progress is a percentage of rowCount. The third of 12 rows gives 3 / 12 × 100 =
				// 25.
				percent = rowIndex / total * 100.0;
			}
			catch (Exception)
			{
				percent = 1.0;
			}
			this.SetProgress(Convert.ToInt32(percent));
			string itemCode = string.Empty;
			string itemName = string.Empty;
			double quantity = 0.0;
			string unit = string.Empty;
			double price = 0.0;
			string groupCode = string.Empty;
			try
			{
				itemCode = ValueConverter.ToText(dataRow[0]);
				itemName = ValueConverter.ToText(dataRow[1]);
				quantity = ValueConverter.ToDouble(dataRow[2]);
				unit = ValueConverter.ToText(dataRow[3]);
				price = ValueConverter.ToDouble(dataRow[4]);
				// The group code is looked up with the raw item code, before trimming.
				groupCode = this.comboBinder.LookupName(itemCode);
				itemCode = itemCode.Trim();
				itemName = itemName.Trim();
				unit = unit.Trim();
				groupCode = groupCode.Trim();
			}
			catch (ThreadAbortException)
			{
				throw;
			}
			catch (Exception ex2)
			{
				this.log = this.log + StringTable.Get(-1823273378) + itemCode + StringTable.Get(-1823319748) + itemName + StringTable.Get(-1823303155) + ex2.Message + StringTable.Get(-1823355094);
				if (this.InvokeRequired)
				{
					// The failure handler touches controls, so it is marshalled to the UI thread
					// before the worker returns.
					this.Invoke(new DataImportForm.UiCallback(this.ReportDocumentFailure));
				}
				return;
			}
			// Rows with an empty code or name, or with a quantity or price of zero or less, are
			// skipped without a log entry.
			if (!itemCode.Equals(string.Empty) && !itemName.Equals(string.Empty) && quantity > 0.0 && price > 0.0)
			{
				this.importedCount++;
				// The line key joins the document number, store id, current ticks and line number
				// with a separator, so keys differ even within one period.
				string lineKey = text + StringTable.Get(-1823345371) + AppSettings.StoreId + StringTable.Get(-1823345371) + DateTime.Now.Ticks + StringTable.Get(-1823345371) + lineNumber;
				this.queryRunner.Run(QueryRunner.CommandOption.Insert, lineTable);
				this.queryRunner.AddValue(StringTable.Get(-1823374217), lineKey);
				this.queryRunner.AddValue(StringTable.Get(-1823374234), lineNumber);
				this.queryRunner.AddValue(StringTable.Get(-1823373964), text);
				this.queryRunner.AddValue(StringTable.Get(-1823382102), itemCode);
				this.queryRunner.AddValue(StringTable.Get(-1823255888), itemName);
				this.queryRunner.AddValue(StringTable.Get(-1823373847), quantity);
				this.queryRunner.AddValue(StringTable.Get(-1823382138), unit);
				this.queryRunner.AddValue(StringTable.Get(-1823382493), price);
				// The stored amount is quantity times price, so 4 × 2.5 gives 10.
				this.queryRunner.AddValue(StringTable.Get(-1823363019), quantity * price);
				this.queryRunner.AddValue(StringTable.Get(-1823342991), DateTime.Now);
				// The line number goes up before Save, so a failed save leaves a gap in the
				// numbering.
				lineNumber++;
				try
				{
					this.queryRunner.Save();
					// CheckPendingEntry runs only when Save does not throw, and its own
					// DataAccessException is logged the same way.
					this.recordRepository.CheckPendingEntry(itemCode, itemName, unit, quantity, groupCode);
				}
				catch (DataAccessException ex3)
				{
					this.log = this.log + StringTable.Get(-1823273378) + itemCode + StringTable.Get(-1823303155) + ex3.Message + StringTable.Get(-1823355094);
				}
			}
		}
		if (this.log.Trim().Equals(string.Empty))
		{
			this.log = StringTable.Get(-1823301747);
		}
		this.isRunning = false;
		if (this.InvokeRequired)
		{
			this.Invoke(new DataImportForm.UiCallback(this.ReportDocumentFinished));
		}
	}

	/// <summary>
	/// Worker for the first two kinds. It picks a target table and a fixed type value by kind, and
	/// then inserts one record per valid row. Every record is stamped with the first day of the
	/// AppSettings period.
	/// </summary>
	private void ImportEntries()
	{
		double rowIndex = 0.0;
		double percent = 0.0;
		double total = this.rowCount;
		string text = string.Empty;
		string text2 = string.Empty;
		if (this.importType.Equals(StringTable.Get(-1823375338)))
		{
			text = StringTable.Get(-1823249630);
			text2 = StringTable.Get(-1823384217);
		}
		else if (this.importType.Equals(StringTable.Get(-1823374469)))
		{
			text = StringTable.Get(-1823256168);
			text2 = StringTable.Get(-1823384952);
		}
		DateTime date = new DateTime(AppSettings.Year, AppSettings.Month, 1);
		DataRow[] rows = this.sourceTable.Select();
		foreach (DataRow dataRow in rows)
		{
			rowIndex += 1.0;
			try
			{
				percent = rowIndex / total * 100.0;
			}
			catch (Exception)
			{
				percent = 1.0;
			}
			this.SetProgress(Convert.ToInt32(percent));
			string code = string.Empty;
			string name = string.Empty;
			object firstDate = null;
			object secondDate = null;
			double amount = 0.0;
			try
			{
				code = ValueConverter.ToText(dataRow[0]);
				name = ValueConverter.ToText(dataRow[1]);
				// Both date cells go through ToDateOrNull. Only the first one is required below,
				// so the second may be stored as DBNull.
				firstDate = ValueConverter.ToDateOrNull(dataRow[2]);
				secondDate = ValueConverter.ToDateOrNull(dataRow[3]);
				amount = ValueConverter.ToDouble(dataRow[4]);
				code = code.Trim();
				name = name.Trim();
			}
			catch (ThreadAbortException)
			{
				throw;
			}
			catch (Exception ex)
			{
				this.log = this.log + StringTable.Get(-1823273378) + code + StringTable.Get(-1823302929) + name + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
				if (this.InvokeRequired)
				{
					this.Invoke(new DataImportForm.UiCallback(this.ReportEntryFailure));
				}
				return;
			}
			// Rows with an empty code or name, a missing first date, or an amount of zero or less
			// are skipped silently.
			if (code.Equals(string.Empty) || name.Equals(string.Empty) || firstDate == DBNull.Value || amount <= 0.0)
			{
				continue;
			}
			this.queryRunner.Run(QueryRunner.CommandOption.Insert, text);
			this.queryRunner.AddValue(StringTable.Get(-1823372220), name);
			this.queryRunner.AddValue(StringTable.Get(-1823373916), code);
			this.queryRunner.AddValue(StringTable.Get(-1823374061), AppSettings.StoreId);
			this.queryRunner.AddValue(StringTable.Get(-1823350179), text2);
			this.queryRunner.AddValue(StringTable.Get(-1823372230), firstDate);
			this.queryRunner.AddValue(StringTable.Get(-1823250179), secondDate);
			// The target lookup is read from the worker thread and its current value is saved on
			// every record.
			this.queryRunner.AddValue(StringTable.Get(-1823384202), this.targetLookUpEdit.EditValue);
			this.queryRunner.AddValue(StringTable.Get(-1823345512), AppSettings.CompanyId);
			this.queryRunner.AddValue(StringTable.Get(-1823359819), 1);
			this.queryRunner.AddValue(StringTable.Get(-1823250250), amount);
			this.queryRunner.AddValue(StringTable.Get(-1823342991), DateTime.Now);
			this.queryRunner.AddValue(StringTable.Get(-1823256181), date);
			this.queryRunner.AddValue(StringTable.Get(-1823373877), AppContext.UserName);
			try
			{
				this.queryRunner.Save();
			}
			catch (DataAccessException ex2)
			{
				this.log = this.log + StringTable.Get(-1823273378) + code + StringTable.Get(-1823303155) + ex2.Message + StringTable.Get(-1823355094);
			}
		}
		if (this.log.Trim().Equals(string.Empty))
		{
			this.log = StringTable.Get(-1823301747);
		}
		// isRunning is cleared before the final invoke, so the form can close as soon as the
		// handler has run.
		this.isRunning = false;
		if (this.InvokeRequired)
		{
			this.Invoke(new DataImportForm.UiCallback(this.ReportEntryFinished));
		}
	}

	/// <summary>
	/// Called from the worker. When invoked off the UI thread, it calls itself again through
	/// Invoke, which blocks until the progress bar is updated. Refresh then repaints at once.
	/// </summary>
	private void SetProgress(int value)
	{
		if (this.progressBar.InvokeRequired)
		{
			DataImportForm.ProgressCallback method = this.SetProgress;
			base.Invoke(method, value);
			return;
		}
		this.progressBar.Position = value;
		base.Refresh();
	}

	/// <summary>
	/// Restores every control locked by StartImport, shows the log button, and closes the
	/// connection. It serves both normal completion and a user cancel.
	/// </summary>
	private void OnImportFinished()
	{
		this.importButton.Enabled = true;
		this.closeButton.Enabled = true;
		this.browseButton.Enabled = true;
		this.viewLogButton.Visible = true;
		this.importButton.Text = StringTable.Get(-1823376507);
		this.progressBar.Position = 0;
		this.optionCheckEdit.Enabled = true;
		this.sheetComboBox.Enabled = true;
		this.targetLookUpEdit.Enabled = true;
		try
		{
			// Errors from closing are ignored, including the case where the connection is already
			// null.
			this.connection.Close();
			this.connection = null;
		}
		catch (Exception)
		{
		}
		MessageBox.Show(this, StringTable.Get(-1823442040), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	/// <summary>
	/// Same restore as the finish handler, but it also clears isRunning itself, because it is also
	/// called from StartImport before any worker exists.
	/// </summary>
	private void OnImportFailed()
	{
		this.importButton.Enabled = true;
		this.closeButton.Enabled = true;
		this.browseButton.Enabled = true;
		this.viewLogButton.Visible = true;
		this.importButton.Text = StringTable.Get(-1823376507);
		this.progressBar.Position = 0;
		this.optionCheckEdit.Enabled = true;
		this.sheetComboBox.Enabled = true;
		this.targetLookUpEdit.Enabled = true;
		this.isRunning = false;
		try
		{
			this.connection.Close();
			this.connection = null;
		}
		catch (Exception)
		{
		}
		MessageBox.Show(this, StringTable.Get(-1823302052), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void importButton_Click(object sender, EventArgs e)
	{
		this.StartImport();
	}

	/// <summary>
	/// Blocks closing, including through the title bar, while a worker is active.
	/// </summary>
	private void DataImportForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.isRunning)
		{
			e.Cancel = true;
		}
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void viewLogButton_Click(object sender, EventArgs e)
	{
		MessageForm messageForm = new MessageForm(StringTable.Get(-1823301923), this.log);
		messageForm.ShowDialog();
	}

	/// <summary>
	/// By the time Load fires, the constructor has stored importType, so this call sets the title,
	/// description and target for the real import kind.
	/// </summary>
	private void DataImportForm_Load(object sender, EventArgs e)
	{
		this.InitializeImportType();
	}

	/// <summary>
	/// Opens a template file under the application startup folder, chosen by import kind. For any
	/// other importType, nothing happens.
	/// </summary>
	private void sampleFileButton_Click(object sender, EventArgs e)
	{
		if (this.importType.Equals(StringTable.Get(-1823375338)))
		{
			ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(-1823319790));
		}
		else if (this.importType.Equals(StringTable.Get(-1823374469)))
		{
			ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(-1823319559));
		}
		else if (this.importType.Equals(StringTable.Get(-1823360491)))
		{
			ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(-1823319609));
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and places the controls, and wires the click, Load and FormClosing handlers.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DataImportForm));
		this.fileTextEdit = new TextEdit();
		this.fileLabel = new LabelControl();
		this.openFileDialog = new OpenFileDialog();
		this.browseButton = new SimpleButton();
		this.sheetComboBox = new ComboBoxEdit();
		this.sheetLabel = new LabelControl();
		this.optionCheckEdit = new CheckEdit();
		this.optionLabel = new LabelControl();
		this.importButton = new SimpleButton();
		this.progressBar = new ProgressBarControl();
		this.closeButton = new SimpleButton();
		this.viewLogButton = new SimpleButton();
		this.sampleFileButton = new SimpleButton();
		this.descriptionLabel = new LabelControl();
		this.titleLabel = new LabelControl();
		this.warningLabel = new LabelControl();
		this.targetLookUpEdit = new LookUpEdit();
		this.targetLabel = new LabelControl();
		((System.ComponentModel.ISupportInitialize)this.fileTextEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.sheetComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.optionCheckEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.progressBar.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.targetLookUpEdit.Properties).BeginInit();
		base.SuspendLayout();
		this.fileTextEdit.Location = new Point(102, 232);
		this.fileTextEdit.Name = StringTable.Get(-1823400805);
		this.fileTextEdit.Properties.ReadOnly = true;
		this.fileTextEdit.Size = new Size(244, 20);
		this.fileTextEdit.TabIndex = 4;
		this.fileLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.fileLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.fileLabel.Location = new Point(14, 235);
		this.fileLabel.Name = StringTable.Get(-1823350467);
		this.fileLabel.Size = new Size(85, 13);
		this.fileLabel.TabIndex = 3;
		this.fileLabel.Text = StringTable.Get(-1823400821);
		this.browseButton.Image = ButtonImages.GetFolderImage();
		this.browseButton.Location = new Point(352, 230);
		this.browseButton.Name = StringTable.Get(-1823230674);
		this.browseButton.Size = new Size(78, 24);
		this.browseButton.TabIndex = 5;
		this.browseButton.Text = StringTable.Get(-1823242520);
		this.browseButton.Click += this.browseButton_Click;
		this.sheetComboBox.Location = new Point(102, 258);
		this.sheetComboBox.Name = StringTable.Get(-1823309514);
		this.sheetComboBox.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.sheetComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.sheetComboBox.Size = new Size(156, 20);
		this.sheetComboBox.TabIndex = 7;
		this.sheetLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.sheetLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.sheetLabel.Location = new Point(14, 261);
		this.sheetLabel.Name = StringTable.Get(-1823356417);
		this.sheetLabel.Size = new Size(85, 13);
		this.sheetLabel.TabIndex = 6;
		this.sheetLabel.Text = StringTable.Get(-1823309508);
		this.optionCheckEdit.Location = new Point(100, 286);
		this.optionCheckEdit.Name = StringTable.Get(-1823309550);
		this.optionCheckEdit.Properties.Caption = string.Empty;
		this.optionCheckEdit.Size = new Size(56, 19);
		this.optionCheckEdit.TabIndex = 9;
		this.optionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.optionLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.optionLabel.Location = new Point(14, 289);
		this.optionLabel.Name = StringTable.Get(-1823356481);
		this.optionLabel.Size = new Size(85, 13);
		this.optionLabel.TabIndex = 8;
		this.optionLabel.Text = StringTable.Get(-1823309539);
		this.importButton.Appearance.Font = new Font(StringTable.Get(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.importButton.Appearance.Options.UseFont = true;
		this.importButton.Image = ButtonImages.GetImportImage();
		this.importButton.Location = new Point(189, 383);
		this.importButton.Name = StringTable.Get(-1823363707);
		this.importButton.Size = new Size(95, 32);
		this.importButton.TabIndex = 13;
		this.importButton.Text = StringTable.Get(-1823376507);
		this.importButton.Click += this.importButton_Click;
		this.progressBar.Location = new Point(46, 347);
		this.progressBar.Name = StringTable.Get(-1823216945);
		this.progressBar.Size = new Size(381, 18);
		this.progressBar.TabIndex = 12;
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.Get(-1823349746));
		this.closeButton.Location = new Point(379, 433);
		this.closeButton.Name = StringTable.Get(-1823349533);
		this.closeButton.Size = new Size(84, 25);
		this.closeButton.TabIndex = 16;
		this.closeButton.Text = StringTable.Get(-1823357449);
		this.closeButton.Click += this.closeButton_Click;
		this.viewLogButton.Image = ButtonImages.GetListImage();
		this.viewLogButton.Location = new Point(246, 433);
		this.viewLogButton.Name = StringTable.Get(-1823448997);
		this.viewLogButton.Size = new Size(127, 25);
		this.viewLogButton.TabIndex = 15;
		this.viewLogButton.Text = StringTable.Get(-1823449019);
		this.viewLogButton.Visible = false;
		this.viewLogButton.Click += this.viewLogButton_Click;
		this.sampleFileButton.Appearance.Font = new Font(StringTable.Get(-1823356587), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.sampleFileButton.Appearance.Options.UseFont = true;
		this.sampleFileButton.Image = ButtonImages.GetListImage();
		this.sampleFileButton.Location = new Point(12, 433);
		this.sampleFileButton.Name = StringTable.Get(-1823309321);
		this.sampleFileButton.Size = new Size(127, 25);
		this.sampleFileButton.TabIndex = 14;
		this.sampleFileButton.Text = StringTable.Get(-1823309337);
		this.sampleFileButton.Click += this.sampleFileButton_Click;
		this.descriptionLabel.Appearance.Font = new Font(StringTable.Get(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.descriptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.descriptionLabel.Location = new Point(12, 34);
		this.descriptionLabel.Name = StringTable.Get(-1823361980);
		this.descriptionLabel.Size = new Size(453, 151);
		this.descriptionLabel.TabIndex = 1;
		this.descriptionLabel.Text = StringTable.Get(-1823230634);
		this.titleLabel.Appearance.Font = new Font(StringTable.Get(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.titleLabel.Location = new Point(12, 9);
		this.titleLabel.Name = StringTable.Get(-1823309355);
		this.titleLabel.Size = new Size(372, 19);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = StringTable.Get(-1823309368);
		this.warningLabel.Appearance.Font = new Font(StringTable.Get(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.warningLabel.Appearance.ForeColor = Color.Red;
		this.warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.warningLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.warningLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.warningLabel.Location = new Point(12, 191);
		this.warningLabel.Name = StringTable.Get(-1823277890);
		this.warningLabel.Size = new Size(453, 31);
		this.warningLabel.TabIndex = 2;
		this.warningLabel.Text = StringTable.Get(-1823273650);
		this.warningLabel.Visible = false;
		this.targetLookUpEdit.Location = new Point(102, 311);
		this.targetLookUpEdit.Name = StringTable.Get(-1823372709);
		this.targetLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.targetLookUpEdit.Properties.NullText = string.Empty;
		this.targetLookUpEdit.Size = new Size(156, 20);
		this.targetLookUpEdit.TabIndex = 11;
		this.targetLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.targetLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.targetLabel.Location = new Point(11, 314);
		this.targetLabel.Name = StringTable.Get(-1823356537);
		this.targetLabel.Size = new Size(85, 13);
		this.targetLabel.TabIndex = 10;
		this.targetLabel.Text = StringTable.Get(-1823387542);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(477, 468);
		base.Controls.Add(this.targetLabel);
		base.Controls.Add(this.targetLookUpEdit);
		base.Controls.Add(this.warningLabel);
		base.Controls.Add(this.sampleFileButton);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.viewLogButton);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.progressBar);
		base.Controls.Add(this.importButton);
		base.Controls.Add(this.optionLabel);
		base.Controls.Add(this.optionCheckEdit);
		base.Controls.Add(this.sheetLabel);
		base.Controls.Add(this.sheetComboBox);
		base.Controls.Add(this.fileLabel);
		base.Controls.Add(this.browseButton);
		base.Controls.Add(this.fileTextEdit);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.Get(-1823356680));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Get(-1823319633);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.Get(-1823319674);
		this.FormClosing += this.DataImportForm_FormClosing;
		this.Load += this.DataImportForm_Load;
		((System.ComponentModel.ISupportInitialize)this.fileTextEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.sheetComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.optionCheckEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.progressBar.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.targetLookUpEdit.Properties).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// The four Report methods below are the targets the workers pass to Invoke, so that completion
	/// or failure runs on the UI thread.
	/// </summary>
	private void ReportDocumentFailure()
	{
		this.OnImportFailed();
	}

	private void ReportDocumentFinished()
	{
		this.OnImportFinished();
	}

	private void ReportEntryFailure()
	{
		this.OnImportFailed();
	}

	private void ReportEntryFinished()
	{
		this.OnImportFinished();
	}

	/// <summary>
	/// Signature used to marshal the completion and failure handlers from a worker to the UI
	/// thread.
	/// </summary>
	private delegate void UiCallback();

	/// <summary>
	/// Signature SetProgress uses to call itself on the UI thread.
	/// </summary>
	private delegate void ProgressCallback(int value);
}

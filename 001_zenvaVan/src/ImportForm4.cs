/*
 * Imports item rows from a sheet or table of an OLE DB data source into a caller-supplied
 * DataTable, using one of five column layouts chosen by the kind passed to SetSourceKind. The
 * caller supplies the target schema with SetResultTable, and the user then picks a file and a
 * sheet. StartImport loads the whole sheet on the UI thread and starts a worker thread for the
 * chosen layout. Each worker fills workTable row by row, checks every non-empty code against the
 * database through the shared queryRunner, and writes errors to importLog. When the worker ends,
 * control returns to the UI thread: OnImportFinished copies workTable into resultTable, while
 * OnImportFailed leaves resultTable unchanged, and GetResultTable hands back whichever table is
 * current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

public sealed class ImportForm4 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Signature of the no-argument completion handlers that the worker threads pass to Invoke, so
	/// that control updates run on the UI thread.
	/// </summary>
	private delegate void WorkCallback();
	/// <summary>
	/// Lets UpdateProgress call itself again on the UI thread with the percentage a worker
	/// computed.
	/// </summary>
	private delegate void ProgressUpdater(int value);
	private LookupBinder lookupBinder;
	private ComboBinder comboBinder;
	private string filePath = string.Empty;
	/// <summary>
	/// Error text shared by StartImport and the worker threads. It is cleared at each start and
	/// grows by one entry per failure. If a layout run ends with nothing logged, it is replaced by
	/// a fixed message, and LogButton_Click shows it.
	/// </summary>
	private string importLog = string.Empty;
	/// <summary>
	/// Connection taken from session. StartImport reads through it, and both completion handlers
	/// close it and set it to null, swallowing any exception.
	/// </summary>
	private OleDbConnection connection;
	private OleDbSession session;
	private Thread workerThread;
	private ImportForm4.WorkCallback finishedCallback;
	private ImportForm4.WorkCallback failedCallback;
	/// <summary>
	/// Set just before a worker thread starts and cleared when the run ends, fails or is cancelled.
	/// ImportForm4_FormClosing refuses to close while it is true.
	/// </summary>
	private bool isImporting;
	/// <summary>
	/// Divisor for the progress percentage, taken from the first query in StartImport.
	/// </summary>
	private double rowCount;
	/// <summary>
	/// Every row of the chosen sheet, loaded in full before a worker starts. The layout methods
	/// only read it.
	/// </summary>
	private DataTable sourceTable;
	/// <summary>
	/// Supplies the column schema the layouts write into and, after a finished run, holds the
	/// imported rows. Only OnImportFinished and SetResultTable replace it.
	/// </summary>
	private DataTable resultTable;
	/// <summary>
	/// Copy of resultTable's schema that a worker fills. It becomes the result only when the run
	/// finishes or is cancelled.
	/// </summary>
	private DataTable workTable;
	/// <summary>
	/// Compared by SetSourceKind to choose the caption and by StartImport to choose the layout. A
	/// value that matches none of them leaves the caption unchanged and starts no worker.
	/// </summary>
	private string sourceKind = string.Empty;
	private string sourceKindCaption = string.Empty;
	private IContainer components;
	private SimpleButton browseButton;
	private TextEdit fileEdit;
	private LabelControl fileLabel;
	private OpenFileDialog openFileDialog;
	private ComboBoxEdit sheetCombo;
	private LabelControl sheetLabel;
	private CheckEdit headerRowCheck;
	private LabelControl headerRowLabel;
	private SimpleButton processButton;
	private ProgressBarControl progressBar;
	private SimpleButton closeButton;
	private SimpleButton logButton;
	private SimpleButton templateButton;
	private LabelControl infoLabel;
	private LabelControl titleLabel;
	private LabelControl platformWarningLabel;
	private LabelControl kindLabel;
	private LabelControl kindValueLabel;
	private LabelControl noteLabel;
	private QueryRunner queryRunner;
	/// <summary>
	/// Builds the controls and wires the completion handlers. ShowInfo runs here before any kind
	/// can be set, so the Load handler calls it again to show a caption set after construction.
	/// </summary>
	public ImportForm4()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.lookupBinder = new LookupBinder();
		this.comboBinder = new ComboBinder(ConnectionSettings.wgc);
		this.ShowInfo();
		this.finishedCallback = new ImportForm4.WorkCallback(this.OnImportFinished);
		this.failedCallback = new ImportForm4.WorkCallback(this.OnImportFailed);
		this.isImporting = false;
	}
	/// <summary>
	/// Returns null until SetResultTable is called, and the same instance until a later run
	/// finishes or is cancelled.
	/// </summary>
	public DataTable GetResultTable()
	{
		return this.resultTable;
	}
	/// <summary>
	/// Must be called, before an import starts, with a table that has every column the chosen
	/// layout writes. Each layout copies this table's schema and sets columns by name, so a missing
	/// column stops the worker at its first row.
	/// </summary>
	public void SetResultTable(DataTable table)
	{
		this.resultTable = table;
	}
	/// <summary>
	/// Maps the kind to the caption ShowInfo displays. Call it before the form is shown, because
	/// only the Load handler refreshes the label.
	/// </summary>
	public void SetSourceKind(string kind)
	{
		this.sourceKind = kind;
		string value = this.sourceKind;
		if (value == StringTable.goq(-1823380183))
		{
			this.sourceKindCaption = StringTable.goq(-1823401606);
		}
		else if (value == StringTable.goq(-1823358795))
		{
			this.sourceKindCaption = StringTable.goq(-1823306663);
		}
		else if (value == StringTable.goq(-1823358115))
		{
			this.sourceKindCaption = StringTable.goq(-1823306696);
		}
		else if (value == StringTable.goq(-1823358131))
		{
			this.sourceKindCaption = StringTable.goq(-1823306725);
		}
		else if (value == StringTable.goq(-1823380192))
		{
			this.sourceKindCaption = StringTable.goq(-1823306507);
		}
	}
	/// <summary>
	/// Reads sourceKindCaption, so the kind label shows whatever SetSourceKind had stored by the
	/// time this runs.
	/// </summary>
	private void ShowInfo()
	{
		this.infoLabel.Text = StringTable.goq(-1823306547);
		this.kindValueLabel.Text = this.sourceKindCaption;
		// The warning label is made visible only when PlatformInfo.apb returns 64, and nothing
		// here hides it again.
		if (PlatformInfo.apb() == 64)
		{
			this.platformWarningLabel.Visible = true;
		}
	}
	private void BrowseButton_Click(object sender, System.EventArgs e)
	{
		this.openFileDialog.FileName = string.Empty;
		this.openFileDialog.Title = StringTable.goq(-1823303926);
		this.openFileDialog.Multiselect = false;
		// The filter string comes from OleDbSession, so the file types offered follow that class.
		this.openFileDialog.Filter = OleDbSession.GetDriverName();
		this.openFileDialog.ShowDialog();
		// FileName was cleared before the dialog opened, so a cancelled dialog leaves the earlier
		// file and sheet list as they were.
		if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
		{
			this.filePath = this.openFileDialog.FileName.Trim();
			this.fileEdit.Text = this.filePath;
			this.LoadSheets();
		}
	}
	/// <summary>
	/// Fills the sheet combo with the table names the schema reports. If the session fails to open,
	/// the method returns without a message and the combo keeps its old entries.
	/// </summary>
	private void LoadSheets()
	{
		// The sheet list comes from a session opened with no arguments. StartImport opens a new
		// session that passes the header option.
		this.session = new OleDbSession(this.filePath);
		if (this.session.Open() != 0)
		{
			return;
		}
		this.connection = this.session.GetConnection();
		DataTable schema = this.connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
		((System.Collections.CollectionBase)this.sheetCombo.Properties.Items).Clear();
		foreach (object schemaRow in schema.Rows)
		{
			string text = ValueConverter.yqk(((DataRow)schemaRow)[StringTable.goq(-1823303712)]);
			// Two substrings are removed from each table name, and this cleaned name is what
			// StartImport later places into its queries.
			text = text.Replace(StringTable.goq(-1823303727), string.Empty).Replace(StringTable.goq(-1823353969), string.Empty);
			this.sheetCombo.Properties.Items.Add(text);
		}
		// A newly chosen file resets the progress bar and hides the log button, since the old log
		// belongs to the previous file.
		this.progressBar.Position = 0;
		this.logButton.Visible = false;
		this.session.Close();
	}
	/// <summary>
	/// One button both starts and cancels. While a worker runs, its caption holds the running text,
	/// so a click asks for confirmation instead of starting again.
	/// </summary>
	private void StartImport()
	{
		string kind;
		string sheetName = this.sheetCombo.Text.Trim();
		if (this.processButton.Text.Equals(StringTable.goq(-1823217740)))
		{
			if (MessageBox.Show(StringTable.goq(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				// After the abort, OnImportFinished runs directly, so whatever rows the worker had
				// added to workTable by then become resultTable.
				this.workerThread.Abort();
				this.workerThread = null;
				this.isImporting = false;
				this.OnImportFinished();
			}
			return;
		}
		// The checks run in this order and each failure shows a message and returns before any
		// session opens: no file chosen, file missing, no sheet chosen.
		if (this.filePath.Equals(string.Empty))
		{
			MessageBox.Show(StringTable.goq(-1823303719), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (!File.Exists(this.filePath))
		{
			MessageBox.Show(StringTable.goq(-1823303783), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (sheetName.Equals(string.Empty))
		{
			MessageBox.Show(StringTable.goq(-1823304096), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The log is cleared only here, so it collects the errors of one run, both from loading
		// and from the worker.
		this.importLog = string.Empty;
		DataTable dataTable = new DataTable(StringTable.goq(-1823304183));
		this.session = null;
		this.session = new OleDbSession(this.filePath);
		// The header option is passed when the session opens, so OleDbSession decides whether the
		// first sheet row counts as data. A nonzero result ends the start without a message.
		if (this.session.Open(this.headerRowCheck.Checked, true) != 0)
		{
			return;
		}
		this.connection = this.session.GetConnection();
		OleDbCommand oleDbCommand = new OleDbCommand(StringTable.goq(-1823303947) + sheetName + StringTable.goq(-1823303978), this.connection);
		try
		{
			OleDbDataReader countReader = oleDbCommand.ExecuteReader();
			dataTable.Load(countReader);
		}
		catch (System.Exception ex)
		{
			// The log gets the exception message, and OnImportFailed runs straight away on the UI
			// thread because no worker exists yet.
			this.importLog = this.importLog + StringTable.goq(-1823303972) + ex.Message + StringTable.goq(-1823355094);
			this.isImporting = false;
			this.OnImportFailed();
			return;
		}
		// Only the first column of the last returned row is kept. For example, a one-row result of
		// 250 makes the progress divisor 250.
		foreach (DataRow dataRow in dataTable.Rows)
		{
			this.rowCount = ValueConverter.yqm(dataRow[0]);
		}
		this.logButton.Visible = false;
		this.sourceTable = null;
		this.sourceTable = new DataTable(StringTable.goq(-1823304183));
		// The second query loads the whole sheet into memory, so the workers iterate sourceTable
		// without touching the connection.
		oleDbCommand = new OleDbCommand(StringTable.goq(-1823303264) + sheetName + StringTable.goq(-1823303978), this.connection);
		try
		{
			OleDbDataReader dataReader = oleDbCommand.ExecuteReader();
			this.sourceTable.Load(dataReader);
		}
		catch (System.Exception ex)
		{
			this.importLog = this.importLog + StringTable.goq(-1823303972) + ex.Message + StringTable.goq(-1823355094);
			this.isImporting = false;
			this.OnImportFailed();
			return;
		}
		// The process button stays usable so it can act as the cancel button. Close, browse,
		// header option and sheet choice stay locked until a completion handler unlocks them.
		this.processButton.Enabled = base.Enabled;
		this.closeButton.Enabled = false;
		this.browseButton.Enabled = false;
		this.processButton.Text = StringTable.goq(-1823217740);
		this.headerRowCheck.Enabled = false;
		this.sheetCombo.Enabled = false;
		this.isImporting = true;
		// The kind values are not checked in layout-number order. The value compared with
		// StringTable.goq(-1823358115) starts ImportLayout5, and the one compared with
		// StringTable.goq(-1823358131) starts ImportLayout4.
		kind = this.sourceKind;
		if (kind == StringTable.goq(-1823380192))
		{
			this.workerThread = new Thread(new ThreadStart(this.ImportLayout1));
			this.workerThread.Start();
		}
		else if (kind == StringTable.goq(-1823380183))
		{
			this.workerThread = new Thread(new ThreadStart(this.ImportLayout2));
			this.workerThread.Start();
		}
		else if (kind == StringTable.goq(-1823358795))
		{
			this.workerThread = new Thread(new ThreadStart(this.ImportLayout3));
			this.workerThread.Start();
		}
		else if (kind == StringTable.goq(-1823358115))
		{
			this.workerThread = new Thread(new ThreadStart(this.ImportLayout5));
			this.workerThread.Start();
		}
		else if (kind == StringTable.goq(-1823358131))
		{
			this.workerThread = new Thread(new ThreadStart(this.ImportLayout4));
			this.workerThread.Start();
		}
	}
	/// <summary>
	/// Runs on the worker thread, reads twelve source columns by position and adds one workTable
	/// row for each non-empty code. For each row it maps the values and asks queryRunner whether
	/// the code exists. It then stores the database item type if the code was found, or one derived
	/// from the type text if not.
	/// </summary>
	private void ImportLayout1()
	{
		double total = this.rowCount;
		double current = 0.0;
		double percent = 0.0;
		// Copying then clearing keeps resultTable's columns but none of its rows. Each run
		// therefore starts empty, and resultTable stays untouched until the UI thread adopts
		// workTable.
		this.workTable = this.resultTable.Copy();
		this.workTable.Rows.Clear();
		foreach (DataRow dataRow in this.sourceTable.Rows)
		{
			// current counts every source row, including rows skipped for an empty code. For
			// example, row 30 of 120 gives 30 / 120 * 100 = 25.
			current += 1.0;
			try
			{
				percent = current / total * 100.0;
			}
			catch (System.Exception)
			{
				percent = 1.0;
			}
			// UpdateProgress waits on Invoke, so every row waits for the progress bar to repaint.
			this.UpdateProgress(System.Convert.ToInt32(percent));
			string code = string.Empty;
			string column1 = string.Empty;
			string column2 = string.Empty;
			string column3 = string.Empty;
			string column4 = string.Empty;
			string typeText = string.Empty;
			string column7 = string.Empty;
			double stock = 0.0;
			string itemType = string.Empty;
			string layoutKind = string.Empty;
			string column9 = string.Empty;
			string column8 = string.Empty;
			string column10 = string.Empty;
			string column11 = string.Empty;
			try
			{
				// Fields are read by position, so the sheet needs at least twelve columns. A
				// missing column or a failed conversion ends the whole run here.
				code = ValueConverter.yqk(dataRow[0]);
				column1 = ValueConverter.yqk(dataRow[1]);
				column2 = ValueConverter.yqk(dataRow[2]);
				column3 = ValueConverter.yqk(dataRow[3]);
				column4 = ValueConverter.yqk(dataRow[4]);
				typeText = ValueConverter.yqk(dataRow[5]);
				stock = ValueConverter.yql(dataRow[6]);
				column7 = ValueConverter.yqk(dataRow[7]);
				column8 = ValueConverter.yqk(dataRow[8]);
				column9 = ValueConverter.yqk(dataRow[9]);
				column10 = ValueConverter.yqk(dataRow[10]);
				column11 = ValueConverter.yqk(dataRow[11]);
			}
			catch (System.Exception ex)
			{
				// The log entry names the code read so far (empty if column 0 failed) and the
				// message. The run then ends without the finished handler, so resultTable keeps
				// its earlier rows.
				this.importLog = this.importLog + StringTable.goq(-1823273378) + code + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);
				if (base.InvokeRequired)
				{
					base.Invoke(new ImportForm4.WorkCallback(this.Layout1Failed));
				}
				return;
			}
			// Rows with an empty code are skipped without a log entry.
			if (!code.Equals(string.Empty))
			{
				bool found = false;
				// Three calls go to the shared queryRunner in this order, with the code as the
				// only value. The lookup rows are read only when the last call returns 0, and if
				// there are several rows the last one's item type wins.
				this.queryRunner.ofu(StringTable.goq(-1823306203));
				this.queryRunner.ofu(StringTable.goq(-1823402777), code);
				DataTable lookup = null;
				if (this.queryRunner.ofu(StringTable.goq(-1823218100), ref lookup) == 0)
				{
					foreach (object lookupRow in lookup.Rows)
					{
						itemType = ValueConverter.yqk(((DataRow)lookupRow)[StringTable.goq(-1823350179)]);
						found = true;
					}
				}
				lookup = null;
				layoutKind = StringTable.goq(-1823380192);
				// Column 10 is trimmed, stripped by the pattern and cut to 10 characters. For
				// example, a 14-character result keeps only its first 10 characters.
				column10 = column10.Trim();
				column10 = Regex.Replace(column10, StringTable.goq(-1823399356), string.Empty);
				if (column10.Length > 10)
				{
					column10 = column10.Substring(0, 10);
				}
				// Column 11 is uppercased and stripped, then kept only if it equals one of two
				// accepted values. Anything else, blank included, is stored as empty.
				column11 = column11.Trim().ToUpper();
				column11 = Regex.Replace(column11, StringTable.goq(-1823307111), string.Empty);
				if (column11 != StringTable.goq(-1823358641) && column11 != StringTable.goq(-1823358604))
				{
					column11 = string.Empty;
				}
				DataRow newRow = this.workTable.NewRow();
				newRow[StringTable.goq(-1823381983)] = code;
				newRow[StringTable.goq(-1823381987)] = column1;
				newRow[StringTable.goq(-1823358977)] = column2;
				newRow[StringTable.goq(-1823381767)] = column3;
				newRow[StringTable.goq(-1823381787)] = column4;
				newRow[StringTable.goq(-1823441843)] = ValueConverter.abc(typeText);
				newRow[StringTable.goq(-1823382004)] = column7;
				newRow[StringTable.goq(-1823372111)] = column9;
				// In both branches, stock is kept only for the one item type compared here and
				// stored as decimal zero for any other type. A found code keeps the type already
				// held in the database rather than the sheet's type text.
				if (found)
				{
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823350179)] = itemType;
					newRow[StringTable.goq(-1823443560)] = layoutKind;
					newRow[StringTable.goq(-1823443688)] = column8;
					// The status column gets one value for codes already in the database and a
					// different one, in the else branch, for new codes.
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359094);
					newRow[StringTable.goq(-1823430990)] = column10;
					newRow[StringTable.goq(-1823431004)] = column11;
				}
				else
				{
					itemType = ValueConverter.abb(typeText);
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443560)] = layoutKind;
					newRow[StringTable.goq(-1823443688)] = column8;
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359370);
					newRow[StringTable.goq(-1823430990)] = column10;
					newRow[StringTable.goq(-1823431004)] = column11;
				}
				this.workTable.Rows.Add(newRow);
			}
		}
		// A run with no errors stores a fixed message, so the log button never opens an empty log.
		if (this.importLog.Trim().Equals(string.Empty))
		{
			this.importLog = StringTable.goq(-1823301747);
		}
		// isImporting is cleared on the worker before the UI handler runs, so the form can close
		// from this point on.
		this.isImporting = false;
		// InvokeRequired is true on the worker thread, so the completion handler runs on the UI
		// thread while the worker waits for it.
		if (base.InvokeRequired)
		{
			base.Invoke(new ImportForm4.WorkCallback(this.Layout1Finished));
		}
	}
	/// <summary>
	/// Eleven-column layout. It stores one extra text column ahead of the fields ImportLayout1
	/// maps, reads column 8 as a number and column 10 as text, and cleans no column. Found and new
	/// rows differ only in where the item type comes from, the stock rule and the status.
	/// </summary>
	private void ImportLayout2()
	{
		double total = this.rowCount;
		double current = 0.0;
		double percent = 0.0;
		this.workTable = this.resultTable.Copy();
		this.workTable.Rows.Clear();
		foreach (DataRow dataRow in this.sourceTable.Rows)
		{
			current += 1.0;
			try
			{
				percent = current / total * 100.0;
			}
			catch (System.Exception)
			{
				percent = 1.0;
			}
			this.UpdateProgress(System.Convert.ToInt32(percent));
			string code = string.Empty;
			string column1 = string.Empty;
			string column2 = string.Empty;
			string column3 = string.Empty;
			string column4 = string.Empty;
			string column5 = string.Empty;
			string typeText = string.Empty;
			string column9 = string.Empty;
			double stock = 0.0;
			double column8 = 0.0;
			string itemType = string.Empty;
			string layoutKind = string.Empty;
			string column10 = string.Empty;
			try
			{
				code = ValueConverter.yqk(dataRow[0]);
				column1 = ValueConverter.yqk(dataRow[1]);
				column2 = ValueConverter.yqk(dataRow[2]);
				column3 = ValueConverter.yqk(dataRow[3]);
				column4 = ValueConverter.yqk(dataRow[4]);
				column5 = ValueConverter.yqk(dataRow[5]);
				typeText = ValueConverter.yqk(dataRow[6]);
				// Column 9 is read before columns 7 and 8, but every read still uses a fixed
				// position.
				column9 = ValueConverter.yqk(dataRow[9]);
				stock = ValueConverter.yql(dataRow[7]);
				column8 = ValueConverter.yql(dataRow[8]);
				column10 = ValueConverter.yqk(dataRow[10]);
			}
			catch (System.Exception ex)
			{
				this.importLog = this.importLog + StringTable.goq(-1823273378) + code + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);
				if (base.InvokeRequired)
				{
					base.Invoke(new ImportForm4.WorkCallback(this.Layout2Failed));
				}
				return;
			}
			if (!code.Equals(string.Empty))
			{
				bool found = false;
				// Same three-step lookup as ImportLayout1 with its own first call, and only the
				// code is passed.
				this.queryRunner.ofu(StringTable.goq(-1823297223));
				this.queryRunner.ofu(StringTable.goq(-1823402777), code);
				DataTable lookup = null;
				if (this.queryRunner.ofu(StringTable.goq(-1823218100), ref lookup) == 0)
				{
					foreach (object lookupRow in lookup.Rows)
					{
						itemType = ValueConverter.yqk(((DataRow)lookupRow)[StringTable.goq(-1823350179)]);
						found = true;
					}
				}
				lookup = null;
				// This layout's kind value is stored on every row, whether the code was found or
				// not.
				layoutKind = StringTable.goq(-1823380183);
				DataRow newRow = this.workTable.NewRow();
				newRow[StringTable.goq(-1823381983)] = code;
				newRow[StringTable.goq(-1823401012)] = column1;
				newRow[StringTable.goq(-1823381987)] = column2;
				newRow[StringTable.goq(-1823358977)] = column3;
				newRow[StringTable.goq(-1823381767)] = column4;
				newRow[StringTable.goq(-1823381787)] = column5;
				newRow[StringTable.goq(-1823441843)] = ValueConverter.abc(typeText);
				newRow[StringTable.goq(-1823382004)] = column9;
				newRow[StringTable.goq(-1823406362)] = column8;
				newRow[StringTable.goq(-1823372111)] = column10;
				if (found)
				{
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443560)] = layoutKind;
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359094);
				}
				else
				{
					itemType = ValueConverter.abb(typeText);
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443560)] = layoutKind;
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359370);
				}
				this.workTable.Rows.Add(newRow);
			}
		}
		if (this.importLog.Trim().Equals(string.Empty))
		{
			this.importLog = StringTable.goq(-1823301747);
		}
		this.isImporting = false;
		if (base.InvokeRequired)
		{
			base.Invoke(new ImportForm4.WorkCallback(this.Layout2Finished));
		}
	}
	/// <summary>
	/// Twelve-column layout whose lookup also uses column 8. For found items it copies the stored
	/// field and kind from the database row. New items get an empty field and this layout's kind.
	/// </summary>
	private void ImportLayout3()
	{
		double total = this.rowCount;
		double current = 0.0;
		double percent = 0.0;
		this.workTable = this.resultTable.Copy();
		this.workTable.Rows.Clear();
		foreach (DataRow dataRow in this.sourceTable.Rows)
		{
			current += 1.0;
			try
			{
				percent = current / total * 100.0;
			}
			catch (System.Exception)
			{
				percent = 1.0;
			}
			this.UpdateProgress(System.Convert.ToInt32(percent));
			string code = string.Empty;
			string column1 = string.Empty;
			string column2 = string.Empty;
			string column3 = string.Empty;
			string column4 = string.Empty;
			string column5 = string.Empty;
			string typeText = string.Empty;
			// column7 starts at 1.0, but the read below always replaces it or ends the run.
			double column7 = 1.0;
			string column8 = string.Empty;
			double stock = 0.0;
			double column10 = 0.0;
			string itemType = string.Empty;
			string existingField = string.Empty;
			string existingKind = string.Empty;
			string column11 = string.Empty;
			try
			{
				code = ValueConverter.yqk(dataRow[0]);
				column1 = ValueConverter.yqk(dataRow[1]);
				column2 = ValueConverter.yqk(dataRow[2]);
				column3 = ValueConverter.yqk(dataRow[3]);
				column4 = ValueConverter.yqk(dataRow[4]);
				column5 = ValueConverter.yqk(dataRow[5]);
				typeText = ValueConverter.yqk(dataRow[6]);
				column7 = ValueConverter.yql(dataRow[7]);
				column8 = ValueConverter.yqk(dataRow[8]);
				stock = ValueConverter.yql(dataRow[9]);
				column10 = ValueConverter.yql(dataRow[10]);
				column11 = ValueConverter.yqk(dataRow[11]);
			}
			catch (System.Exception ex)
			{
				this.importLog = this.importLog + StringTable.goq(-1823273378) + code + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);
				if (base.InvokeRequired)
				{
					base.Invoke(new ImportForm4.WorkCallback(this.Layout3Failed));
				}
				return;
			}
			if (!code.Equals(string.Empty))
			{
				bool found = false;
				this.queryRunner.ofu(StringTable.goq(-1823297486));
				this.queryRunner.ofu(StringTable.goq(-1823402777), code);
				// Column 8 is passed as a second value, so a row is found only when the lookup
				// matches both the code and that value.
				this.queryRunner.ofu(StringTable.goq(-1823443082), column8);
				DataTable lookup = null;
				if (this.queryRunner.ofu(StringTable.goq(-1823218100), ref lookup) == 0)
				{
					foreach (DataRow lookupRow in lookup.Rows)
					{
						itemType = ValueConverter.yqk(lookupRow[StringTable.goq(-1823350179)]);
						// Read for each lookup row, so with several rows the last row's values are
						// kept.
						existingField = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443579)]);
						existingKind = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443560)]);
						found = true;
					}
				}
				lookup = null;
				DataRow newRow = this.workTable.NewRow();
				newRow[StringTable.goq(-1823381983)] = code;
				newRow[StringTable.goq(-1823401012)] = column1;
				newRow[StringTable.goq(-1823381987)] = column2;
				newRow[StringTable.goq(-1823358977)] = column3;
				newRow[StringTable.goq(-1823381767)] = column4;
				newRow[StringTable.goq(-1823381787)] = column5;
				newRow[StringTable.goq(-1823441843)] = ValueConverter.abc(typeText);
				newRow[StringTable.goq(-1823429448)] = column7;
				newRow[StringTable.goq(-1823382004)] = column8;
				newRow[StringTable.goq(-1823406362)] = column10;
				newRow[StringTable.goq(-1823372111)] = column11;
				if (found)
				{
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443579)] = existingField;
					newRow[StringTable.goq(-1823443560)] = existingKind;
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359094);
				}
				else
				{
					itemType = ValueConverter.abb(typeText);
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					// New items get an empty field and this layout's kind, while found items keep
					// what the database holds.
					newRow[StringTable.goq(-1823443579)] = string.Empty;
					newRow[StringTable.goq(-1823443560)] = StringTable.goq(-1823358795);
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359370);
				}
				this.workTable.Rows.Add(newRow);
			}
		}
		if (this.importLog.Trim().Equals(string.Empty))
		{
			this.importLog = StringTable.goq(-1823301747);
		}
		this.isImporting = false;
		if (base.InvokeRequired)
		{
			base.Invoke(new ImportForm4.WorkCallback(this.Layout3Finished));
		}
	}
	/// <summary>
	/// Fifteen-column layout that adds four numeric columns, 10 to 13, to ImportLayout3's mapping.
	/// For found items it copies four stored fields and the kind from the database. New items get
	/// four empty fields and this layout's kind.
	/// </summary>
	private void ImportLayout4()
	{
		double total = this.rowCount;
		double current = 0.0;
		double percent = 0.0;
		this.workTable = this.resultTable.Copy();
		this.workTable.Rows.Clear();
		foreach (DataRow dataRow in this.sourceTable.Rows)
		{
			current += 1.0;
			try
			{
				percent = current / total * 100.0;
			}
			catch (System.Exception)
			{
				percent = 1.0;
			}
			this.UpdateProgress(System.Convert.ToInt32(percent));
			string code = string.Empty;
			string column1 = string.Empty;
			string column2 = string.Empty;
			string column3 = string.Empty;
			string column4 = string.Empty;
			string column5 = string.Empty;
			string typeText = string.Empty;
			double column7 = 1.0;
			string column8 = string.Empty;
			double stock = 0.0;
			string itemType = string.Empty;
			string existingField1 = string.Empty;
			string existingField2 = string.Empty;
			string existingField3 = string.Empty;
			string existingField4 = string.Empty;
			double column10 = 0.0;
			double column11 = 0.0;
			double column12 = 0.0;
			double column13 = 0.0;
			string existingKind = string.Empty;
			string column14 = string.Empty;
			try
			{
				code = ValueConverter.yqk(dataRow[0]);
				column1 = ValueConverter.yqk(dataRow[1]);
				column2 = ValueConverter.yqk(dataRow[2]);
				column3 = ValueConverter.yqk(dataRow[3]);
				column4 = ValueConverter.yqk(dataRow[4]);
				column5 = ValueConverter.yqk(dataRow[5]);
				typeText = ValueConverter.yqk(dataRow[6]);
				column7 = ValueConverter.yql(dataRow[7]);
				column8 = ValueConverter.yqk(dataRow[8]);
				stock = ValueConverter.yql(dataRow[9]);
				column10 = ValueConverter.yql(dataRow[10]);
				column11 = ValueConverter.yql(dataRow[11]);
				column12 = ValueConverter.yql(dataRow[12]);
				column13 = ValueConverter.yql(dataRow[13]);
				column14 = ValueConverter.yqk(dataRow[14]);
			}
			catch (System.Exception ex)
			{
				this.importLog = this.importLog + StringTable.goq(-1823273378) + code + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);
				if (base.InvokeRequired)
				{
					base.Invoke(new ImportForm4.WorkCallback(this.Layout4Failed));
				}
				return;
			}
			if (!code.Equals(string.Empty))
			{
				bool found = false;
				this.queryRunner.ofu(StringTable.goq(-1823296909));
				this.queryRunner.ofu(StringTable.goq(-1823402777), code);
				// The code and column 8 together select the database row, as in ImportLayout3.
				this.queryRunner.ofu(StringTable.goq(-1823443082), column8);
				DataTable lookup = null;
				if (this.queryRunner.ofu(StringTable.goq(-1823218100), ref lookup) == 0)
				{
					foreach (DataRow lookupRow in lookup.Rows)
					{
						itemType = ValueConverter.yqk(lookupRow[StringTable.goq(-1823350179)]);
						existingField1 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443579)]);
						existingField2 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443853)]);
						existingField3 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443847)]);
						existingField4 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443865)]);
						existingKind = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443560)]);
						found = true;
					}
				}
				lookup = null;
				DataRow newRow = this.workTable.NewRow();
				newRow[StringTable.goq(-1823381983)] = code;
				newRow[StringTable.goq(-1823401012)] = column1;
				newRow[StringTable.goq(-1823381987)] = column2;
				newRow[StringTable.goq(-1823358977)] = column3;
				newRow[StringTable.goq(-1823381767)] = column4;
				newRow[StringTable.goq(-1823381787)] = column5;
				newRow[StringTable.goq(-1823441843)] = ValueConverter.abc(typeText);
				newRow[StringTable.goq(-1823429448)] = column7;
				newRow[StringTable.goq(-1823382004)] = column8;
				newRow[StringTable.goq(-1823443536)] = column10;
				newRow[StringTable.goq(-1823443522)] = column11;
				newRow[StringTable.goq(-1823443548)] = column12;
				newRow[StringTable.goq(-1823443566)] = column13;
				newRow[StringTable.goq(-1823372111)] = column14;
				if (found)
				{
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443579)] = existingField1;
					newRow[StringTable.goq(-1823443853)] = existingField2;
					newRow[StringTable.goq(-1823443847)] = existingField3;
					newRow[StringTable.goq(-1823443865)] = existingField4;
					newRow[StringTable.goq(-1823443560)] = existingKind;
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359094);
				}
				else
				{
					itemType = ValueConverter.abb(typeText);
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					// The four fields are set to empty strings so that new rows do not keep the
					// column defaults.
					newRow[StringTable.goq(-1823443579)] = string.Empty;
					newRow[StringTable.goq(-1823443853)] = string.Empty;
					newRow[StringTable.goq(-1823443847)] = string.Empty;
					newRow[StringTable.goq(-1823443865)] = string.Empty;
					newRow[StringTable.goq(-1823443560)] = StringTable.goq(-1823358131);
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359370);
				}
				this.workTable.Rows.Add(newRow);
			}
		}
		if (this.importLog.Trim().Equals(string.Empty))
		{
			this.importLog = StringTable.goq(-1823301747);
		}
		this.isImporting = false;
		if (base.InvokeRequired)
		{
			base.Invoke(new ImportForm4.WorkCallback(this.Layout4Finished));
		}
	}
	/// <summary>
	/// Nineteen-column layout that maps eight numeric columns, 10 to 17, to their own target
	/// columns and stores column 18 last. Unlike ImportLayout3 and ImportLayout4, it writes its own
	/// kind value for both found and new items.
	/// </summary>
	private void ImportLayout5()
	{
		double total = this.rowCount;
		double current = 0.0;
		double percent = 0.0;
		this.workTable = this.resultTable.Copy();
		this.workTable.Rows.Clear();
		foreach (DataRow dataRow in this.sourceTable.Rows)
		{
			current += 1.0;
			try
			{
				percent = current / total * 100.0;
			}
			catch (System.Exception)
			{
				percent = 1.0;
			}
			this.UpdateProgress(System.Convert.ToInt32(percent));
			string code = string.Empty;
			string column1 = string.Empty;
			string column2 = string.Empty;
			string column3 = string.Empty;
			string column4 = string.Empty;
			string column5 = string.Empty;
			string typeText = string.Empty;
			double column7 = 1.0;
			string column8 = string.Empty;
			double stock = 0.0;
			string itemType = string.Empty;
			string existingField1 = string.Empty;
			string existingField2 = string.Empty;
			string existingField3 = string.Empty;
			string existingField4 = string.Empty;
			double column11 = 0.0;
			double column13 = 0.0;
			double column15 = 0.0;
			double column17 = 0.0;
			double column10 = 0.0;
			double column12 = 0.0;
			double column14 = 0.0;
			double column16 = 0.0;
			string column18 = string.Empty;
			try
			{
				code = ValueConverter.yqk(dataRow[0]);
				column1 = ValueConverter.yqk(dataRow[1]);
				column2 = ValueConverter.yqk(dataRow[2]);
				column3 = ValueConverter.yqk(dataRow[3]);
				column4 = ValueConverter.yqk(dataRow[4]);
				column5 = ValueConverter.yqk(dataRow[5]);
				typeText = ValueConverter.yqk(dataRow[6]);
				column7 = ValueConverter.yql(dataRow[7]);
				column8 = ValueConverter.yqk(dataRow[8]);
				stock = ValueConverter.yql(dataRow[9]);
				column10 = ValueConverter.yql(dataRow[10]);
				column11 = ValueConverter.yql(dataRow[11]);
				column12 = ValueConverter.yql(dataRow[12]);
				column13 = ValueConverter.yql(dataRow[13]);
				column14 = ValueConverter.yql(dataRow[14]);
				column15 = ValueConverter.yql(dataRow[15]);
				column16 = ValueConverter.yql(dataRow[16]);
				column17 = ValueConverter.yql(dataRow[17]);
				column18 = ValueConverter.yqk(dataRow[18]);
			}
			catch (System.Exception ex)
			{
				this.importLog = this.importLog + StringTable.goq(-1823273378) + code + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);
				if (base.InvokeRequired)
				{
					base.Invoke(new ImportForm4.WorkCallback(this.Layout5Failed));
				}
				return;
			}
			if (!code.Equals(string.Empty))
			{
				bool found = false;
				this.queryRunner.ofu(StringTable.goq(-1823296269));
				this.queryRunner.ofu(StringTable.goq(-1823402777), code);
				this.queryRunner.ofu(StringTable.goq(-1823443082), column8);
				DataTable lookup = null;
				if (this.queryRunner.ofu(StringTable.goq(-1823218100), ref lookup) == 0)
				{
					foreach (DataRow lookupRow in lookup.Rows)
					{
						itemType = ValueConverter.yqk(lookupRow[StringTable.goq(-1823350179)]);
						existingField1 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443579)]);
						existingField2 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443853)]);
						existingField3 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443847)]);
						existingField4 = ValueConverter.yqk(lookupRow[StringTable.goq(-1823443865)]);
						ValueConverter.yqk(lookupRow[StringTable.goq(-1823443560)]);
						found = true;
					}
				}
				lookup = null;
				DataRow newRow = this.workTable.NewRow();
				newRow[StringTable.goq(-1823381983)] = code;
				newRow[StringTable.goq(-1823401012)] = column1;
				newRow[StringTable.goq(-1823381987)] = column2;
				newRow[StringTable.goq(-1823358977)] = column3;
				newRow[StringTable.goq(-1823381767)] = column4;
				newRow[StringTable.goq(-1823381787)] = column5;
				newRow[StringTable.goq(-1823441843)] = ValueConverter.abc(typeText);
				newRow[StringTable.goq(-1823429448)] = column7;
				newRow[StringTable.goq(-1823382004)] = column8;
				// Source positions and targets interleave: columns 11, 13, 15 and 17 fill one
				// group of four targets, and columns 10, 12, 14 and 16 fill another.
				newRow[StringTable.goq(-1823443460)] = column11;
				newRow[StringTable.goq(-1823443479)] = column13;
				newRow[StringTable.goq(-1823443494)] = column15;
				newRow[StringTable.goq(-1823443513)] = column17;
				newRow[StringTable.goq(-1823406378)] = column10;
				newRow[StringTable.goq(-1823406371)] = column12;
				newRow[StringTable.goq(-1823406392)] = column14;
				newRow[StringTable.goq(-1823406409)] = column16;
				newRow[StringTable.goq(-1823372111)] = column18;
				if (found)
				{
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443579)] = existingField1;
					newRow[StringTable.goq(-1823443853)] = existingField2;
					newRow[StringTable.goq(-1823443847)] = existingField3;
					newRow[StringTable.goq(-1823443865)] = existingField4;
					newRow[StringTable.goq(-1823443560)] = StringTable.goq(-1823358115);
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359094);
				}
				else
				{
					itemType = ValueConverter.abb(typeText);
					newRow[StringTable.goq(-1823350179)] = itemType;
					if (itemType.Equals(StringTable.goq(-1823344838)))
					{
						newRow[StringTable.goq(-1823381147)] = stock;
					}
					else
					{
						newRow[StringTable.goq(-1823381147)] = 0m;
					}
					newRow[StringTable.goq(-1823443579)] = string.Empty;
					newRow[StringTable.goq(-1823443853)] = string.Empty;
					newRow[StringTable.goq(-1823443847)] = string.Empty;
					newRow[StringTable.goq(-1823443865)] = string.Empty;
					newRow[StringTable.goq(-1823443560)] = StringTable.goq(-1823358115);
					newRow[StringTable.goq(-1823385271)] = StringTable.goq(-1823359370);
				}
				this.workTable.Rows.Add(newRow);
			}
		}
		if (this.importLog.Trim().Equals(string.Empty))
		{
			this.importLog = StringTable.goq(-1823301747);
		}
		this.isImporting = false;
		if (base.InvokeRequired)
		{
			base.Invoke(new ImportForm4.WorkCallback(this.Layout5Finished));
		}
	}
	/// <summary>
	/// Called by the worker threads. Off the UI thread it calls itself again through
	/// ProgressUpdater and returns, so the bar is set and the form repainted only on the UI thread.
	/// </summary>
	private void UpdateProgress(int value)
	{
		if (this.progressBar.InvokeRequired)
		{
			ImportForm4.ProgressUpdater updater = new ImportForm4.ProgressUpdater(this.UpdateProgress);
			base.Invoke(updater, new object[]
			{
				value
			});
			return;
		}
		this.progressBar.Position = value;
		this.Refresh();
	}
	/// <summary>
	/// Runs on the UI thread after a layout completes or the user cancels. It unlocks the controls,
	/// restores the start caption that StartImport tests for, and closes the connection. Any
	/// exception from closing, including a connection already set to null, is swallowed.
	/// </summary>
	private void OnImportFinished()
	{
		this.processButton.Enabled = true;
		this.closeButton.Enabled = true;
		this.browseButton.Enabled = true;
		this.logButton.Visible = true;
		this.processButton.Text = StringTable.goq(-1823376507);
		this.progressBar.Position = 0;
		this.headerRowCheck.Enabled = true;
		this.sheetCombo.Enabled = true;
		try
		{
			this.connection.Close();
			this.connection = null;
		}
		catch (System.Exception)
		{
		}
		// resultTable becomes a new copy. A caller still holding the table from an earlier
		// GetResultTable keeps that old instance.
		this.resultTable = this.workTable.Copy();
		MessageBox.Show(this, StringTable.goq(-1823442040), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
	/// <summary>
	/// Handles load errors from StartImport and row errors from a worker. It resets the same
	/// controls as OnImportFinished but leaves resultTable unchanged, so the caller still sees the
	/// previous result.
	/// </summary>
	private void OnImportFailed()
	{
		this.processButton.Enabled = true;
		this.closeButton.Enabled = true;
		this.browseButton.Enabled = true;
		this.logButton.Visible = true;
		this.processButton.Text = StringTable.goq(-1823376507);
		this.progressBar.Position = 0;
		this.headerRowCheck.Enabled = true;
		this.sheetCombo.Enabled = true;
		// Cleared here too, because StartImport's failure paths reach this handler without any
		// worker having run.
		this.isImporting = false;
		try
		{
			this.connection.Close();
			this.connection = null;
		}
		catch (System.Exception)
		{
		}
		MessageBox.Show(this, StringTable.goq(-1823302052), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
	private void ProcessButton_Click(object sender, System.EventArgs e)
	{
		this.StartImport();
	}
	/// <summary>
	/// Refuses every close while a run is active, because the worker still fills workTable and
	/// calls back into this form.
	/// </summary>
	private void ImportForm4_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.isImporting)
		{
			e.Cancel = true;
		}
	}
	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		base.Close();
	}
	/// <summary>
	/// Shows whatever importLog holds. Only the completion handlers make the log button visible.
	/// </summary>
	private void LogButton_Click(object sender, System.EventArgs e)
	{
		MessageForm form = new MessageForm(StringTable.goq(-1823301923), this.importLog);
		form.ShowDialog();
	}
	private void ImportForm4_Load(object sender, System.EventArgs e)
	{
		this.ShowInfo();
	}
	/// <summary>
	/// The template button starts hidden. This handler passes a path under the application folder
	/// to ValueConverter.yqu.
	/// </summary>
	private void TemplateButton_Click(object sender, System.EventArgs e)
	{
		ValueConverter.yqu(Application.StartupPath + StringTable.goq(-1823295066));
	}
	/// <summary>
	/// Disposes the designer components only. The connection is closed by the completion handlers,
	/// not here.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Designer layout: creates and places the controls, sets their captions from StringTable, and
	/// hooks the click, Load and FormClosing handlers. The log button, the template button and the
	/// platform warning start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm4));
		this.fileEdit = new TextEdit();
		this.fileLabel = new LabelControl();
		this.openFileDialog = new OpenFileDialog();
		this.browseButton = new SimpleButton();
		this.sheetCombo = new ComboBoxEdit();
		this.sheetLabel = new LabelControl();
		this.headerRowCheck = new CheckEdit();
		this.headerRowLabel = new LabelControl();
		this.processButton = new SimpleButton();
		this.progressBar = new ProgressBarControl();
		this.closeButton = new SimpleButton();
		this.logButton = new SimpleButton();
		this.templateButton = new SimpleButton();
		this.infoLabel = new LabelControl();
		this.titleLabel = new LabelControl();
		this.platformWarningLabel = new LabelControl();
		this.kindLabel = new LabelControl();
		this.kindValueLabel = new LabelControl();
		this.noteLabel = new LabelControl();
		this.fileEdit.Properties.BeginInit();
		this.sheetCombo.Properties.BeginInit();
		this.headerRowCheck.Properties.BeginInit();
		this.progressBar.Properties.BeginInit();
		base.SuspendLayout();
		this.fileEdit.Location = new System.Drawing.Point(99, 260);
		this.fileEdit.Name = StringTable.goq(-1823400805);
		this.fileEdit.Properties.ReadOnly = true;
		this.fileEdit.Size = new System.Drawing.Size(244, 20);
		this.fileEdit.TabIndex = 9;
		this.fileLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.fileLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.fileLabel.Location = new System.Drawing.Point(11, 263);
		this.fileLabel.Name = StringTable.goq(-1823350467);
		this.fileLabel.Size = new System.Drawing.Size(85, 13);
		this.fileLabel.TabIndex = 21;
		this.fileLabel.Text = StringTable.goq(-1823400821);
		this.browseButton.Image = (System.Drawing.Image)ButtonImages.sjq();
		this.browseButton.Location = new System.Drawing.Point(349, 258);
		this.browseButton.Name = StringTable.goq(-1823230674);
		this.browseButton.Size = new System.Drawing.Size(78, 24);
		this.browseButton.TabIndex = 10;
		this.browseButton.Text = StringTable.goq(-1823242520);
		this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
		this.sheetCombo.Location = new System.Drawing.Point(99, 286);
		this.sheetCombo.Name = StringTable.goq(-1823309514);
		this.sheetCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.sheetCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.sheetCombo.Size = new System.Drawing.Size(156, 20);
		this.sheetCombo.TabIndex = 22;
		this.sheetLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.sheetLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.sheetLabel.Location = new System.Drawing.Point(11, 289);
		this.sheetLabel.Name = StringTable.goq(-1823356417);
		this.sheetLabel.Size = new System.Drawing.Size(85, 13);
		this.sheetLabel.TabIndex = 23;
		this.sheetLabel.Text = StringTable.goq(-1823309508);
		this.headerRowCheck.Location = new System.Drawing.Point(97, 312);
		this.headerRowCheck.Name = StringTable.goq(-1823309550);
		this.headerRowCheck.Properties.Caption = string.Empty;
		this.headerRowCheck.Size = new System.Drawing.Size(56, 19);
		this.headerRowCheck.TabIndex = 24;
		this.headerRowLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.headerRowLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.headerRowLabel.Location = new System.Drawing.Point(11, 315);
		this.headerRowLabel.Name = StringTable.goq(-1823356481);
		this.headerRowLabel.Size = new System.Drawing.Size(85, 13);
		this.headerRowLabel.TabIndex = 25;
		this.headerRowLabel.Text = StringTable.goq(-1823309539);
		this.processButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.processButton.Appearance.Options.UseFont = true;
		this.processButton.Image = (System.Drawing.Image)ButtonImages.smr();
		this.processButton.Location = new System.Drawing.Point(189, 383);
		this.processButton.Name = StringTable.goq(-1823363707);
		this.processButton.Size = new System.Drawing.Size(95, 32);
		this.processButton.TabIndex = 26;
		this.processButton.Text = StringTable.goq(-1823376507);
		this.processButton.Click += new System.EventHandler(this.ProcessButton_Click);
		this.progressBar.Location = new System.Drawing.Point(46, 347);
		this.progressBar.Name = StringTable.goq(-1823216945);
		this.progressBar.Size = new System.Drawing.Size(381, 18);
		this.progressBar.TabIndex = 28;
		this.closeButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.goq(-1823349746));
		this.closeButton.Location = new System.Drawing.Point(379, 433);
		this.closeButton.Name = StringTable.goq(-1823349533);
		this.closeButton.Size = new System.Drawing.Size(84, 25);
		this.closeButton.TabIndex = 29;
		this.closeButton.Text = StringTable.goq(-1823357449);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		this.logButton.Image = (System.Drawing.Image)ButtonImages.sko();
		this.logButton.Location = new System.Drawing.Point(246, 433);
		this.logButton.Name = StringTable.goq(-1823448997);
		this.logButton.Size = new System.Drawing.Size(127, 25);
		this.logButton.TabIndex = 30;
		this.logButton.Text = StringTable.goq(-1823449019);
		this.logButton.Visible = false;
		this.logButton.Click += new System.EventHandler(this.LogButton_Click);
		this.templateButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.templateButton.Appearance.Options.UseFont = true;
		this.templateButton.Image = (System.Drawing.Image)ButtonImages.sko();
		this.templateButton.Location = new System.Drawing.Point(12, 433);
		this.templateButton.Name = StringTable.goq(-1823309321);
		this.templateButton.Size = new System.Drawing.Size(127, 25);
		this.templateButton.TabIndex = 36;
		this.templateButton.Text = StringTable.goq(-1823309337);
		this.templateButton.Visible = false;
		this.templateButton.Click += new System.EventHandler(this.TemplateButton_Click);
		this.infoLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
		this.infoLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.infoLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		this.infoLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		this.infoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.infoLabel.Location = new System.Drawing.Point(12, 34);
		this.infoLabel.Name = StringTable.goq(-1823361980);
		this.infoLabel.Size = new System.Drawing.Size(453, 142);
		this.infoLabel.TabIndex = 35;
		this.infoLabel.Text = StringTable.goq(-1823230634);
		this.titleLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.titleLabel.Location = new System.Drawing.Point(12, 9);
		this.titleLabel.Name = StringTable.goq(-1823356537);
		this.titleLabel.Size = new System.Drawing.Size(226, 19);
		this.titleLabel.TabIndex = 34;
		this.titleLabel.Text = StringTable.goq(-1823295099);
		this.platformWarningLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
		this.platformWarningLabel.Appearance.ForeColor = System.Drawing.Color.Red;
		this.platformWarningLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.platformWarningLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		this.platformWarningLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		this.platformWarningLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.platformWarningLabel.Location = new System.Drawing.Point(12, 194);
		this.platformWarningLabel.Name = StringTable.goq(-1823277890);
		this.platformWarningLabel.Size = new System.Drawing.Size(453, 31);
		this.platformWarningLabel.TabIndex = 37;
		this.platformWarningLabel.Text = StringTable.goq(-1823273650);
		this.platformWarningLabel.Visible = false;
		this.kindLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.kindLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.kindLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.kindLabel.Location = new System.Drawing.Point(11, 231);
		this.kindLabel.Name = StringTable.goq(-1823356906);
		this.kindLabel.Size = new System.Drawing.Size(85, 13);
		this.kindLabel.TabIndex = 38;
		this.kindLabel.Text = StringTable.goq(-1823295382);
		this.kindValueLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.kindValueLabel.Appearance.ForeColor = System.Drawing.Color.Red;
		this.kindValueLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.kindValueLabel.Location = new System.Drawing.Point(102, 231);
		this.kindValueLabel.Name = StringTable.goq(-1823295399);
		this.kindValueLabel.Size = new System.Drawing.Size(363, 13);
		this.kindValueLabel.TabIndex = 39;
		this.kindValueLabel.Text = StringTable.goq(-1823345371);
		this.noteLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 12f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
		this.noteLabel.Appearance.ForeColor = System.Drawing.Color.Red;
		this.noteLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.noteLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		this.noteLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		this.noteLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.noteLabel.Location = new System.Drawing.Point(12, 182);
		this.noteLabel.Name = StringTable.goq(-1823350657);
		this.noteLabel.Size = new System.Drawing.Size(453, 41);
		this.noteLabel.TabIndex = 40;
		this.noteLabel.Text = StringTable.goq(-1823295410);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(477, 468);
		base.Controls.Add(this.noteLabel);
		base.Controls.Add(this.kindValueLabel);
		base.Controls.Add(this.kindLabel);
		base.Controls.Add(this.platformWarningLabel);
		base.Controls.Add(this.templateButton);
		base.Controls.Add(this.infoLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.logButton);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.progressBar);
		base.Controls.Add(this.processButton);
		base.Controls.Add(this.headerRowLabel);
		base.Controls.Add(this.headerRowCheck);
		base.Controls.Add(this.sheetLabel);
		base.Controls.Add(this.sheetCombo);
		base.Controls.Add(this.fileLabel);
		base.Controls.Add(this.browseButton);
		base.Controls.Add(this.fileEdit);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.goq(-1823356680));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.goq(-1823295474);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.goq(-1823306628);
		this.Load += new System.EventHandler(this.ImportForm4_Load);
		base.FormClosing += new FormClosingEventHandler(this.ImportForm4_FormClosing);
		this.fileEdit.Properties.EndInit();
		this.sheetCombo.Properties.EndInit();
		this.headerRowCheck.Properties.EndInit();
		this.progressBar.Properties.EndInit();
		base.ResumeLayout(false);
	}
	/// <summary>
	/// Each layout has its own pair of handlers for Invoke, and every failed handler forwards to
	/// OnImportFailed.
	/// </summary>
	private void Layout1Failed()
	{
		this.OnImportFailed();
	}
	/// <summary>
	/// Every finished handler forwards to OnImportFinished, so a change there applies to all five
	/// layouts.
	/// </summary>
	private void Layout1Finished()
	{
		this.OnImportFinished();
	}
	private void Layout2Failed()
	{
		this.OnImportFailed();
	}
	private void Layout2Finished()
	{
		this.OnImportFinished();
	}
	private void Layout3Failed()
	{
		this.OnImportFailed();
	}
	private void Layout3Finished()
	{
		this.OnImportFinished();
	}
	private void Layout4Failed()
	{
		this.OnImportFailed();
	}
	private void Layout4Finished()
	{
		this.OnImportFinished();
	}
	private void Layout5Failed()
	{
		this.OnImportFailed();
	}
	private void Layout5Finished()
	{
		this.OnImportFinished();
	}
}

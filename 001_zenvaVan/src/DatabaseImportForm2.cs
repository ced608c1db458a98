/*
 * Imports spreadsheet rows into the database on a background thread, one header document per group
 * key with capped detail lines under it. Browsing opens the chosen file through an OleDbSession
 * and lists its tables as sheets. StartImport checks the inputs, counts the sheet's rows for the
 * progress bar and starts ImportWorker. For each group key the database returns, the worker reads
 * that key's sheet rows, inserts a header, inserts detail lines limited by a computed balance, and
 * then writes the summed quantity back to the header. The worker and the dialog share _log,
 * _isRunning, _connection and _totalRows, and the run ends in ResetControls or ShowFailure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Imports grouped rows from a spreadsheet sheet, writing one header
/// document per group and its detail lines limited by the available balance.
/// </summary>
public sealed class DatabaseImportForm2 : XtraForm
{
    private QueryRunner _queryRunner;
    private LookupBinder _lookupBinder;
    private ComboBinder _comboBinder;
    private RecordRepository _recordRepository;
    private RecordRepository2 _recordRepository2;
    private OleDbConnection _connection;
    private OleDbSession _session;
    /// <summary>
    /// Incremented once per detail line and added to the end of the detail id. Two lines created
    /// within the same clock tick therefore still get different ids.
    /// </summary>
    private int _rowSequence;
    /// <summary>
    /// Holds the running worker so the Process button, while it shows its running caption, can stop
    /// the import.
    /// </summary>
    private Thread _importThread;
    private UiAction _resetAction;
    private UiAction _failAction;
    /// <summary>
    /// True from just before the worker starts until the run ends. Form_FormClosing cancels closing
    /// while it is set.
    /// </summary>
    private bool _isRunning;
    /// <summary>
    /// Total row count of the sheet, read in StartImport. The worker divides by it to get the
    /// progress percentage.
    /// </summary>
    private double _totalRows;
    /// <summary>
    /// Replaced for every group key and holds only the sheet rows whose key column matches
    /// _currentKey.
    /// </summary>
    private DataTable _sourceRows;
    private IContainer components;
    private SimpleButton btnBrowse;
    private TextEdit txtFileName;
    private LabelControl lblFileName;
    private OpenFileDialog openFileDialog;
    private ComboBoxEdit cboSheet;
    private LabelControl lblSheet;
    private CheckEdit chkHeader;
    private LabelControl lblHeader;
    private SimpleButton btnProcess;
    private ProgressBarControl progressBar;
    private SimpleButton btnClose;
    private SimpleButton btnShowLog;
    private SimpleButton btnTemplate;
    private LabelControl lblDescription;
    private LabelControl lblTitle;
    private LabelControl lblWarning;
    private LookUpEdit lookUpCode;
    private LabelControl lblCode;
    /// <summary>
    /// Set only when the browse dialog returns a non-blank name. StartImport rejects the run while
    /// this is still empty.
    /// </summary>
    private string _fileName = string.Empty;
    /// <summary>
    /// Passed to the constructor and compared against two StringTable entries to choose titles,
    /// tables, queries, templates and repository calls.
    /// </summary>
    private string _importType = string.Empty;
    /// <summary>
    /// The group key being processed. It filters the sheet query, is a parameter of the balance
    /// queries and forms the end of the document number.
    /// </summary>
    private string _currentKey = string.Empty;
    /// <summary>
    /// Log text built up during a run and shown by the log button. StartImport clears it at the
    /// start of each run.
    /// </summary>
    private string _log = string.Empty;

    /// <summary>
    /// InitializeForm runs here while _importType is still empty, so neither import-type branch
    /// matches yet. Form_Load runs it again once the type has been assigned.
    /// </summary>
    public DatabaseImportForm2(string importType)
    {
        InitializeComponent();
        _queryRunner = new QueryRunner(ConnectionSettings.ConnectionString);
        _lookupBinder = new LookupBinder();
        _comboBinder = new ComboBinder(ConnectionSettings.ConnectionString);
        _recordRepository2 = new RecordRepository2();
        _recordRepository = new RecordRepository(ConnectionSettings.ConnectionString);
        InitializeForm();
        // These delegates let the worker's end-of-run handling be marshalled to the UI thread with
        // Invoke.
        _resetAction = new UiAction(ResetControls);
        _failAction = new UiAction(ShowFailure);
        _isRunning = false;
        _importType = importType;
    }

    /// <summary>
    /// Fills the code lookup, then sets the title and description for the import type. An
    /// unrecognised type leaves the description empty. The warning label appears only when
    /// PlatformInfo reports a 64-bit process.
    /// </summary>
    private void InitializeForm()
    {
        string description = string.Empty;
        _lookupBinder.FillLookUpWithDescriptions(lookUpCode, string.Empty);
        if (_importType.Equals(StringTable.Get(-1823375338)))
        {
            lblTitle.Text = StringTable.Get(-1823304723);
            lookUpCode.EditValue = string.Empty;
            description = StringTable.Get(-1823304755);
        }
        else if (_importType.Equals(StringTable.Get(-1823374469)))
        {
            lblTitle.Text = StringTable.Get(-1823304193);
            lookUpCode.EditValue = string.Empty;
            description = StringTable.Get(-1823304226);
        }
        lblDescription.Text = description;
        if (PlatformInfo.GetBitness() == 64)
        {
            lblWarning.Visible = true;
        }
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        // Clearing the name first makes a cancelled dialog leave FileName empty, so the check
        // below ignores the cancel instead of reusing the previous file.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = StringTable.Get(-1823303926);
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = StringTable.Get(-1823240979);
        openFileDialog.ShowDialog();
        if (!openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            _fileName = openFileDialog.FileName.Trim();
            txtFileName.Text = _fileName;
            LoadSheets();
        }
    }

    /// <summary>
    /// A non-zero result from Open is treated as failure, and the sheet list is then left as it
    /// was. Each schema row's table name has two substrings removed before it becomes a sheet entry
    /// in the combo.
    /// </summary>
    private void LoadSheets()
    {
        if (_connection != null)
        {
            _connection.Close();
        }
        _session = new OleDbSession(_fileName);
        if (_session.Open() != 0)
        {
            return;
        }
        _connection = _session.GetConnection();
        DataTable schema = _connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        cboSheet.Properties.Items.Clear();
        foreach (DataRow row in schema.Rows)
        {
            string sheetName = ValueConverter.ToText(row[StringTable.Get(-1823303712)]);
            sheetName = sheetName.Replace(StringTable.Get(-1823303727), string.Empty).Replace(StringTable.Get(-1823353969), string.Empty);
            cboSheet.Properties.Items.Add(sheetName);
        }
        // A newly chosen file starts with an empty progress bar and no log from an earlier run.
        progressBar.Position = 0;
        btnShowLog.Visible = false;
    }

    /// <summary>
    /// Either starts a run or cancels one, depending on the Process button's caption. The checks
    /// run in order (file chosen, file present, sheet chosen, code chosen), and the first failing
    /// check shows its message and returns.
    /// </summary>
    private void StartImport()
    {
        string message;
        string sheetName = cboSheet.Text.Trim();
        DataTable countTable;
        string code = Convert.ToString(lookUpCode.EditValue);
        // This caption is set just before the worker starts. Seeing it here means a run is in
        // progress, so the click asks whether to stop it.
        if (btnProcess.Text.Equals(StringTable.Get(-1823217740)))
        {
            if (MessageBox.Show(StringTable.Get(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                _importThread.Abort();
                _importThread = null;
                _isRunning = false;
                ResetControls();
            }
            return;
        }
        if (_fileName.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(-1823303719), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (!File.Exists(_fileName))
        {
            MessageBox.Show(StringTable.Get(-1823303783), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (sheetName.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(-1823304096), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The missing-code message depends on the import type. For an unrecognised type the
        // message box is shown with empty text.
        if (code.Equals(string.Empty))
        {
            message = string.Empty;
            if (_importType.Equals(StringTable.Get(-1823375338)))
            {
                message = StringTable.Get(-1823304128);
            }
            else if (_importType.Equals(StringTable.Get(-1823374469)))
            {
                message = StringTable.Get(-1823304155);
            }
            MessageBox.Show(message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            lookUpCode.Focus();
            return;
        }
        _log = string.Empty;
        countTable = new DataTable(StringTable.Get(-1823304183));
        if (_connection != null)
        {
            _connection.Close();
        }
        _session = null;
        _session = new OleDbSession(_fileName);
        // The header checkbox is passed to Open, so whether the first sheet row is treated as
        // column names follows the user's choice.
        if (_session.Open(chkHeader.Checked, true) != 0)
        {
            return;
        }
        _connection = _session.GetConnection();
        // The sheet name is placed directly into the count query text, between two fixed
        // fragments.
        OleDbCommand command = new OleDbCommand(StringTable.Get(-1823303947) + sheetName + StringTable.Get(-1823303978), _connection);
        try
        {
            OleDbDataReader reader = command.ExecuteReader();
            countTable.Load(reader);
        }
        catch (Exception ex)
        {
            // A failed count query is logged, and ShowFailure restores the controls and shows the
            // failure message before any worker starts.
            _log = _log + StringTable.Get(-1823303972) + ex.Message + StringTable.Get(-1823355094);
            _isRunning = false;
            ShowFailure();
            return;
        }
        // Only the first column of the last row is kept. If the count table has no rows,
        // _totalRows keeps its value from the previous run.
        foreach (DataRow row in countTable.Rows)
        {
            _totalRows = ValueConverter.ToNumber(row[0]);
        }
        btnShowLog.Visible = false;
        // The Process button stays enabled while a run is active because clicking it is the only
        // way to cancel.
        btnProcess.Enabled = base.Enabled;
        btnClose.Enabled = false;
        btnBrowse.Enabled = false;
        btnProcess.Text = StringTable.Get(-1823217740);
        chkHeader.Enabled = false;
        cboSheet.Enabled = false;
        lookUpCode.Enabled = false;
        // Set before the thread starts, so the form cannot be closed during the run.
        _isRunning = true;
        _importThread = new Thread(new ThreadStart(ImportWorker));
        _importThread.Start();
        // The worker is already running while this message box is open.
        MessageBox.Show(this, StringTable.Get(-1823442040), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Joins the date prefix, the import type and the current group key with fixed separators. The
    /// same type and key on the same day give the same number.
    /// </summary>
    private string BuildDocumentNumber()
    {
        return GetDatePrefix() + StringTable.Get(-1823304006) + _importType + StringTable.Get(-1823345371) + _currentKey;
    }

    /// <summary>
    /// Year, month and day come from three separate reads of DateTime.Now and are not zero-padded.
    /// Month 3 therefore appears as "3", not "03".
    /// </summary>
    private string GetDatePrefix()
    {
        return DateTime.Now.Year.ToString() + StringTable.Get(-1823345371) + DateTime.Now.Month.ToString() + StringTable.Get(-1823345371) + DateTime.Now.Day.ToString();
    }

    /// <summary>
    /// Returns today's date at midnight. It fills the header's date field, while the timestamp
    /// fields get the full DateTime.Now.
    /// </summary>
    private DateTime GetToday()
    {
        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
    }

    private void ImportWorker()
    {
        double errorCount = 0d;
        string itemCode;
        double quantity;
        string sql, rowKey, note, recordType, balanceTable, documentNumber;
        double available;
        int index;
        DataTable balanceRows;
        double totalQuantity;
        string headerTable;
        int groupIndex;
        double amount, price, processedCount, percent;
        string detailTable, keyColumn;
        DataTable groupTable, checkTable;
        object dateValue;
        double usedFirst, usedSecond;
        // The shared total is copied once at the start, and all percentages in this run use that
        // value.
        double totalRows = _totalRows;
        processedCount = 0d;
        percent = 0d;
        totalQuantity = 0d;
        headerTable = string.Empty;
        detailTable = string.Empty;
        recordType = string.Empty;
        keyColumn = string.Empty;
        balanceTable = string.Empty;
        // Chooses the header table, detail table, record type, sheet key column and balance table
        // for the import type. For an unrecognised type they all stay empty.
        if (_importType.Equals(StringTable.Get(-1823375338)))
        {
            headerTable = StringTable.Get(-1823304031);
            detailTable = StringTable.Get(-1823304040);
            recordType = StringTable.Get(-1823303309);
            keyColumn = StringTable.Get(-1823303304);
            balanceTable = StringTable.Get(-1823303315);
        }
        else if (_importType.Equals(StringTable.Get(-1823374469)))
        {
            headerTable = StringTable.Get(-1823303350);
            detailTable = StringTable.Get(-1823303364);
            recordType = StringTable.Get(-1823303402);
            keyColumn = StringTable.Get(-1823303393);
            balanceTable = StringTable.Get(-1823303181);
        }
        string sheetName = cboSheet.Text.Trim();
        sql = string.Empty;
        if (_connection != null)
        {
            _connection.Close();
        }
        _session = null;
        _session = new OleDbSession(_fileName);
        // The worker opens its own session on the same file with the same header setting that
        // StartImport used.
        if (_session.Open(chkHeader.Checked, true) != 0)
        {
            FailWorker();
            return;
        }
        _connection = _session.GetConnection();
        sql = StringTable.Get(-1823303200);
        _queryRunner.SetQuery(sql);
        _queryRunner.AddParameter(StringTable.Get(-1823227807), _importType);
        groupTable = null;
        // FillTable returning a positive value is treated as failure and ends the worker at once.
        if (_queryRunner.FillTable(StringTable.Get(-1823303241), ref groupTable) > 0)
        {
            FailWorker();
            return;
        }
        if (groupTable != null)
        {
            for (groupIndex = 0; groupIndex < groupTable.Rows.Count; groupIndex++)
            {
                _currentKey = ValueConverter.ToText(groupTable.Rows[groupIndex][StringTable.Get(-1823221240)]);
                _sourceRows = null;
                _sourceRows = new DataTable(StringTable.Get(-1823304183));
                // Selects the sheet rows whose key column equals the current key. Single quotes
                // are doubled so the key stays inside the quoted literal; for example, A'B becomes
                // A''B.
                sql = StringTable.Get(-1823303264) + sheetName + StringTable.Get(-1823303270) + keyColumn + StringTable.Get(-1823303285) + _currentKey.Replace("'", "''") + StringTable.Get(-1823353969);
                OleDbCommand command = new OleDbCommand(sql, _connection);
                try
                {
                    OleDbDataReader reader = command.ExecuteReader();
                    _sourceRows.Load(reader);
                }
                catch (Exception ex)
                {
                    _log = _log + StringTable.Get(-1823303972) + ex.Message + StringTable.Get(-1823355094);
                    FailWorker();
                    return;
                }
                // A group key with no matching sheet rows produces no header and no log entry.
                if (_sourceRows.Rows.Count > 0)
                {
                    if (_importType.Equals(StringTable.Get(-1823375338)))
                    {
                        sql = StringTable.Get(-1823303561) + balanceTable + StringTable.Get(-1823303531);
                    }
                    else if (_importType.Equals(StringTable.Get(-1823374469)))
                    {
                        sql = StringTable.Get(-1823302799) + balanceTable + StringTable.Get(-1823303531);
                    }
                    _queryRunner.SetQuery(sql);
                    _queryRunner.AddParameter(StringTable.Get(-1823362684), _currentKey);
                    checkTable = null;
                    // This lookup checks that the key exists in the balance table. An empty result
                    // is logged and counted, and no header is written for the key.
                    if (_queryRunner.FillTable(StringTable.Get(-1823302761), ref checkTable) > 0)
                    {
                        FailWorker();
                        return;
                    }
                    if (checkTable != null)
                    {
                        if (checkTable.Rows.Count <= 0)
                        {
                            _log = _log + StringTable.Get(-1823273378) + _currentKey + StringTable.Get(-1823302777);
                            errorCount++;
                        }
                        else
                        {
                            // The quantity total restarts for every group, because each group gets
                            // its own header and header total.
                            totalQuantity = 0d;
                            documentNumber = BuildDocumentNumber();
                            DateTime today = GetToday();
                            // The header is inserted with its quantity field at zero. After all
                            // its detail lines, the update below overwrites that field with
                            // totalQuantity.
                            _queryRunner.BeginCommand(CommandOption.Insert, headerTable);
                            _queryRunner.AddField(StringTable.Get(-1823372220), documentNumber);
                            _queryRunner.AddField(StringTable.Get(-1823373916), _currentKey);
                            _queryRunner.AddField(StringTable.Get(-1823374061), AppSettings.CurrentUser);
                            _queryRunner.AddField(StringTable.Get(-1823350179), recordType);
                            _queryRunner.AddField(StringTable.Get(-1823372230), today);
                            _queryRunner.AddField(StringTable.Get(-1823303085), StringTable.Get(-1823303101));
                            _queryRunner.AddField(StringTable.Get(-1823303096), lookUpCode.EditValue);
                            _queryRunner.AddField(StringTable.Get(-1823345512), AppSettings.CurrentBranch);
                            _queryRunner.AddField(StringTable.Get(-1823359819), 1);
                            _queryRunner.AddField(StringTable.Get(-1823303112), 0);
                            _queryRunner.AddField(StringTable.Get(-1823342991), DateTime.Now);
                            _queryRunner.AddField(StringTable.Get(-1823373877), AppContext.StationName);
                            _queryRunner.AddField(StringTable.Get(-1823303127), true);
                            try
                            {
                                _queryRunner.ExecuteCommand();
                            }
                            catch (DataAccessException ex)
                            {
                                _log = _log + StringTable.Get(-1823303144) + documentNumber + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
                                errorCount++;
                                continue;
                            }
                            foreach (DataRow row in _sourceRows.Rows)
                            {
                                processedCount++;
                                try
                                {
                                    // Progress is measured over all sheet rows, not per group. For
                                    // example, 50 rows processed out of 200 gives 25.
                                    percent = processedCount / totalRows * 100d;
                                }
                                catch (Exception)
                                {
                                    percent = 1d;
                                }
                                UpdateProgress(Convert.ToInt32(percent));
                                rowKey = string.Empty;
                                itemCode = string.Empty;
                                dateValue = null;
                                amount = 0d;
                                quantity = 0d;
                                price = 0d;
                                usedFirst = 0d;
                                usedSecond = 0d;
                                available = 0d;
                                try
                                {
                                    // Columns are read by position: 0 is the row key, 2 the item
                                    // code, 3 the date, 4 the amount and 5 the quantity. Column 1
                                    // is not read.
                                    rowKey = ValueConverter.ToText(row[0]);
                                    itemCode = ValueConverter.ToText(row[2]);
                                    dateValue = ValueConverter.ToDateOrNull(row[3]);
                                    price = 0d;
                                    amount = ValueConverter.ToDouble(row[4]);
                                    quantity = ValueConverter.ToDouble(row[5]);
                                    rowKey = rowKey.Trim();
                                    itemCode = itemCode.Trim();
                                }
                                catch (ThreadAbortException)
                                {
                                    throw;
                                }
                                catch (Exception ex)
                                {
                                    // A conversion failure logs the row, restores the dialog
                                    // through OnWorkerFailed and ends the whole import.
                                    _log = _log + StringTable.Get(-1823273378) + rowKey + StringTable.Get(-1823302929) + itemCode + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
                                    if (base.InvokeRequired)
                                    {
                                        base.Invoke(new UiAction(OnWorkerFailed));
                                    }
                                    return;
                                }
                                // A row is skipped without a log entry when its key or item code
                                // is blank or its date converts to DBNull.
                                if (!rowKey.Equals(string.Empty) && !itemCode.Equals(string.Empty) && dateValue != DBNull.Value)
                                {
                                    // Negative quantities and amounts are made positive, so -3
                                    // becomes 3.
                                    if (quantity < 0d)
                                    {
                                        quantity = Math.Abs(quantity);
                                    }
                                    if (amount < 0d)
                                    {
                                        amount = Math.Abs(amount);
                                    }
                                    // Rows whose quantity is zero are skipped without a log entry.
                                    if (quantity > 0d)
                                    {
                                        if (_importType.Equals(StringTable.Get(-1823375338)))
                                        {
                                            // The balance query takes both the item code and the
                                            // group key as parameters. Its text depends on the
                                            // import type, while the balance table comes from the
                                            // earlier switch.
                                            sql = StringTable.Get(-1823302969) + balanceTable + StringTable.Get(-1823303531);
                                        }
                                        else if (_importType.Equals(StringTable.Get(-1823374469)))
                                        {
                                            sql = StringTable.Get(-1823302198) + balanceTable + StringTable.Get(-1823303531);
                                        }
                                        _queryRunner.SetQuery(sql);
                                        _queryRunner.AddParameter(StringTable.Get(-1823373491), itemCode);
                                        _queryRunner.AddParameter(StringTable.Get(-1823362684), _currentKey);
                                        balanceRows = null;
                                        if (_queryRunner.FillTable(StringTable.Get(-1823302455), ref balanceRows) > 0)
                                        {
                                            FailWorker();
                                            return;
                                        }
                                        if (balanceRows != null)
                                        {
                                            // The available balance is the total minus both used
                                            // columns, for example 100 - 30 - 20 = 50. With
                                            // several rows the last one wins, and with none,
                                            // available stays 0.
                                            for (index = 0; index < balanceRows.Rows.Count; index++)
                                            {
                                                double balanceTotal = ValueConverter.ToDouble(balanceRows.Rows[index][StringTable.Get(-1823302470)]);
                                                usedFirst = ValueConverter.ToDouble(balanceRows.Rows[index][StringTable.Get(-1823302486)]);
                                                usedSecond = ValueConverter.ToDouble(balanceRows.Rows[index][StringTable.Get(-1823302504)]);
                                                available = balanceTotal - usedFirst - usedSecond;
                                            }
                                        }
                                        // A balance of zero or less is logged and counted, and no
                                        // detail line is written for that row.
                                        if (available <= 0d)
                                        {
                                            _log = _log + StringTable.Get(-1823273378) + rowKey + StringTable.Get(-1823302929) + itemCode + StringTable.Get(-1823443344) + StringTable.Get(-1823302514) + StringTable.Get(-1823355094);
                                            errorCount++;
                                        }
                                        else
                                        {
                                            // A quantity above the balance is logged with both
                                            // numbers and then reduced to the balance. For
                                            // example, a quantity of 80 against a balance of 50
                                            // writes 50.
                                            if (quantity > available)
                                            {
                                                note = string.Empty;
                                                note = StringTable.Get(-1823301790);
                                                note = note + StringTable.Get(-1823301829) + available.ToString(StringTable.Get(-1823358763)) + StringTable.Get(-1823355094);
                                                note = note + StringTable.Get(-1823301843) + quantity.ToString(StringTable.Get(-1823358763)) + StringTable.Get(-1823355094);
                                                note += StringTable.Get(-1823301883);
                                                _log = _log + StringTable.Get(-1823273378) + rowKey + StringTable.Get(-1823302929) + itemCode + StringTable.Get(-1823443344) + note + StringTable.Get(-1823355094);
                                                errorCount++;
                                                quantity = available;
                                            }
                                            _rowSequence++;
                                            // The detail id joins the document number, the current
                                            // user, the clock ticks and the sequence number, with
                                            // fixed separators.
                                            string detailId = documentNumber + StringTable.Get(-1823345371) + AppSettings.CurrentUser + StringTable.Get(-1823345371) + DateTime.Now.Ticks.ToString() + StringTable.Get(-1823345371) + _rowSequence.ToString();
                                            _queryRunner.BeginCommand(CommandOption.Insert, detailTable);
                                            _queryRunner.AddField(StringTable.Get(-1823374217), detailId);
                                            _queryRunner.AddField(StringTable.Get(-1823372220), documentNumber);
                                            _queryRunner.AddField(StringTable.Get(-1823301690), itemCode);
                                            _queryRunner.AddField(StringTable.Get(-1823350179), recordType);
                                            _queryRunner.AddField(StringTable.Get(-1823345512), AppSettings.CurrentBranch);
                                            _queryRunner.AddField(StringTable.Get(-1823301705), 1);
                                            // The balance fills this field and another below,
                                            // while the possibly capped quantity fills a third.
                                            _queryRunner.AddField(StringTable.Get(-1823250250), available);
                                            _queryRunner.AddField(StringTable.Get(-1823250222), price);
                                            _queryRunner.AddField(StringTable.Get(-1823301727), available);
                                            _queryRunner.AddField(StringTable.Get(-1823250240), quantity);
                                            _queryRunner.AddField(StringTable.Get(-1823342991), DateTime.Now);
                                            try
                                            {
                                                // The repository call depends on the import type.
                                                // The quantity is added to the header total only
                                                // when both the insert and that call complete
                                                // without a DataAccessException.
                                                _queryRunner.ExecuteCommand();
                                                if (_importType.Equals(StringTable.Get(-1823375338)))
                                                {
                                                    _recordRepository2.InsertAlternateRecord(itemCode, recordType, price, quantity);
                                                }
                                                else if (_importType.Equals(StringTable.Get(-1823374469)))
                                                {
                                                    _recordRepository2.InsertRecord(itemCode, recordType, price, quantity);
                                                }
                                                totalQuantity += quantity;
                                            }
                                            catch (DataAccessException ex)
                                            {
                                                _log = _log + StringTable.Get(-1823273378) + rowKey + StringTable.Get(-1823302929) + itemCode + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
                                                errorCount++;
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes the group's accumulated quantity into the header row matched
                            // by its document number. A failure is logged and counted.
                            _queryRunner.BeginCommand(CommandOption.Update, headerTable);
                            _queryRunner.SetField(StringTable.Get(-1823303112), totalQuantity);
                            _queryRunner.AddCondition(StringTable.Get(-1823372220), StringTable.Get(-1823358931), documentNumber, string.Empty);
                            try
                            {
                                _queryRunner.ExecuteCommand();
                            }
                            catch (DataAccessException ex)
                            {
                                _log = _log + StringTable.Get(-1823301743) + documentNumber + StringTable.Get(-1823303155) + ex.Message + StringTable.Get(-1823355094);
                                errorCount++;
                            }
                        }
                    }
                }
            }
        }
        // A run that logged nothing stores a fixed message, so the log viewer never opens empty.
        if (_log.Trim().Equals(string.Empty))
        {
            _log = StringTable.Get(-1823301747);
        }
        // The running flag is cleared before the UI is reset, so the form can be closed once the
        // controls are restored.
        _isRunning = false;
        if (base.InvokeRequired)
        {
            base.Invoke(new UiAction(OnWorkerFinished));
        }
    }

    /// <summary>
    /// When called from the worker, it re-invokes itself on the UI thread through Invoke, and the
    /// worker waits until the bar is updated. Refresh repaints the form straight away.
    /// </summary>
    private void UpdateProgress(int value)
    {
        if (progressBar.InvokeRequired)
        {
            ProgressDelegate callback = new ProgressDelegate(UpdateProgress);
            base.Invoke(callback, new object[] { value });
            return;
        }
        progressBar.Position = value;
        this.Refresh();
    }

    /// <summary>
    /// Restores every control disabled by StartImport, shows the log button and puts back the idle
    /// caption. Closing the connection sits inside an empty catch, so a connection that is already
    /// null or closed raises nothing.
    /// </summary>
    private void ResetControls()
    {
        btnProcess.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnShowLog.Visible = true;
        btnProcess.Text = StringTable.Get(-1823376507);
        progressBar.Position = 0;
        chkHeader.Enabled = true;
        cboSheet.Enabled = true;
        lookUpCode.Enabled = true;
        try
        {
            _connection.Close();
            _connection = null;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Does the same restore as ResetControls, also clears _isRunning, and then tells the user the
    /// import failed.
    /// </summary>
    private void ShowFailure()
    {
        btnProcess.Enabled = true;
        btnClose.Enabled = true;
        btnBrowse.Enabled = true;
        btnShowLog.Visible = true;
        btnProcess.Text = StringTable.Get(-1823376507);
        progressBar.Position = 0;
        chkHeader.Enabled = true;
        cboSheet.Enabled = true;
        lookUpCode.Enabled = true;
        _isRunning = false;
        try
        {
            _connection.Close();
            _connection = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, StringTable.Get(-1823302052), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// A single handler both starts and cancels, because StartImport checks the button caption
    /// first.
    /// </summary>
    private void btnProcess_Click(object sender, EventArgs e)
    {
        StartImport();
    }

    /// <summary>
    /// Blocks every close attempt while a run is active, including the title-bar close button.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (_isRunning)
        {
            e.Cancel = true;
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void btnShowLog_Click(object sender, EventArgs e)
    {
        // Shows the accumulated log in a modal window. The button only becomes visible after a run
        // ends or fails.
        MessageForm logForm = new MessageForm(StringTable.Get(-1823301923), _log);
        logForm.ShowDialog();
    }

    /// <summary>
    /// Runs after the constructor has set _importType, so the title, description and warning now
    /// match the import type.
    /// </summary>
    private void Form_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    /// <summary>
    /// Opens the sample file for the import type from the application's startup folder. An
    /// unrecognised type does nothing.
    /// </summary>
    private void btnTemplate_Click(object sender, EventArgs e)
    {
        if (_importType.Equals(StringTable.Get(-1823375338)))
        {
            ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(-1823302011));
            return;
        }
        if (_importType.Equals(StringTable.Get(-1823374469)))
        {
            ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(-1823309460));
        }
    }

    /// <summary>
    /// Disposes the designer components container before the base form disposes its controls.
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
    /// Builds and places the controls, wires the button, closing and load handlers, and hides the
    /// log button and warning label at first. The sheet combo disables typing, so only listed
    /// sheets can be chosen.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseImportForm2));
        txtFileName = new TextEdit();
        lblFileName = new LabelControl();
        openFileDialog = new OpenFileDialog();
        btnBrowse = new SimpleButton();
        cboSheet = new ComboBoxEdit();
        lblSheet = new LabelControl();
        chkHeader = new CheckEdit();
        lblHeader = new LabelControl();
        btnProcess = new SimpleButton();
        progressBar = new ProgressBarControl();
        btnClose = new SimpleButton();
        btnShowLog = new SimpleButton();
        btnTemplate = new SimpleButton();
        lblDescription = new LabelControl();
        lblTitle = new LabelControl();
        lblWarning = new LabelControl();
        lookUpCode = new LookUpEdit();
        lblCode = new LabelControl();
        ((ISupportInitialize)txtFileName.Properties).BeginInit();
        ((ISupportInitialize)cboSheet.Properties).BeginInit();
        ((ISupportInitialize)chkHeader.Properties).BeginInit();
        ((ISupportInitialize)progressBar.Properties).BeginInit();
        ((ISupportInitialize)lookUpCode.Properties).BeginInit();
        base.SuspendLayout();
        // 
        // txtFileName
        // 
        txtFileName.Location = new Point(102, 232);
        txtFileName.Name = StringTable.Get(-1823400805);
        txtFileName.Properties.ReadOnly = true;
        txtFileName.Size = new Size(244, 20);
        txtFileName.TabIndex = 4;
        // 
        // lblFileName
        // 
        lblFileName.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblFileName.AutoSizeMode = LabelAutoSizeMode.None;
        lblFileName.Location = new Point(11, 235);
        lblFileName.Name = StringTable.Get(-1823350467);
        lblFileName.Size = new Size(85, 13);
        lblFileName.TabIndex = 3;
        lblFileName.Text = StringTable.Get(-1823400821);
        // 
        // btnBrowse
        // 
        btnBrowse.Image = ButtonImages.GetBrowseImage();
        btnBrowse.Location = new Point(352, 230);
        btnBrowse.Name = StringTable.Get(-1823230674);
        btnBrowse.Size = new Size(78, 24);
        btnBrowse.TabIndex = 5;
        btnBrowse.Text = StringTable.Get(-1823242520);
        btnBrowse.Click += new EventHandler(btnBrowse_Click);
        // 
        // cboSheet
        // 
        cboSheet.Location = new Point(102, 258);
        cboSheet.Name = StringTable.Get(-1823309514);
        cboSheet.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboSheet.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cboSheet.Size = new Size(156, 20);
        cboSheet.TabIndex = 7;
        // 
        // lblSheet
        // 
        lblSheet.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblSheet.AutoSizeMode = LabelAutoSizeMode.None;
        lblSheet.Location = new Point(11, 261);
        lblSheet.Name = StringTable.Get(-1823356417);
        lblSheet.Size = new Size(85, 13);
        lblSheet.TabIndex = 6;
        lblSheet.Text = StringTable.Get(-1823309508);
        // 
        // chkHeader
        // 
        chkHeader.Location = new Point(100, 286);
        chkHeader.Name = StringTable.Get(-1823309550);
        chkHeader.Properties.Caption = string.Empty;
        chkHeader.Size = new Size(56, 19);
        chkHeader.TabIndex = 9;
        // 
        // lblHeader
        // 
        lblHeader.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblHeader.AutoSizeMode = LabelAutoSizeMode.None;
        lblHeader.Location = new Point(11, 288);
        lblHeader.Name = StringTable.Get(-1823356481);
        lblHeader.Size = new Size(85, 13);
        lblHeader.TabIndex = 8;
        lblHeader.Text = StringTable.Get(-1823309539);
        // 
        // btnProcess
        // 
        btnProcess.Appearance.Font = new Font(StringTable.Get(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnProcess.Appearance.Options.UseFont = true;
        btnProcess.Image = ButtonImages.GetProcessImage();
        btnProcess.Location = new Point(189, 389);
        btnProcess.Name = StringTable.Get(-1823363707);
        btnProcess.Size = new Size(95, 32);
        btnProcess.TabIndex = 13;
        btnProcess.Text = StringTable.Get(-1823376507);
        btnProcess.Click += new EventHandler(btnProcess_Click);
        // 
        // progressBar
        // 
        progressBar.Location = new Point(46, 353);
        progressBar.Name = StringTable.Get(-1823216945);
        progressBar.Size = new Size(381, 18);
        progressBar.TabIndex = 12;
        // 
        // btnClose
        // 
        btnClose.Image = (Image)resources.GetObject(StringTable.Get(-1823349746));
        btnClose.Location = new Point(379, 439);
        btnClose.Name = StringTable.Get(-1823349533);
        btnClose.Size = new Size(84, 25);
        btnClose.TabIndex = 16;
        btnClose.Text = StringTable.Get(-1823357449);
        btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // btnShowLog
        // 
        btnShowLog.Image = ButtonImages.GetInfoImage();
        btnShowLog.Location = new Point(246, 439);
        btnShowLog.Name = StringTable.Get(-1823448997);
        btnShowLog.Size = new Size(127, 25);
        btnShowLog.TabIndex = 15;
        btnShowLog.Text = StringTable.Get(-1823449019);
        btnShowLog.Visible = false;
        btnShowLog.Click += new EventHandler(btnShowLog_Click);
        // 
        // btnTemplate
        // 
        btnTemplate.Appearance.Font = new Font(StringTable.Get(-1823356587), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnTemplate.Appearance.Options.UseFont = true;
        btnTemplate.Image = ButtonImages.GetInfoImage();
        btnTemplate.Location = new Point(12, 439);
        btnTemplate.Name = StringTable.Get(-1823309321);
        btnTemplate.Size = new Size(127, 25);
        btnTemplate.TabIndex = 14;
        btnTemplate.Text = StringTable.Get(-1823309337);
        btnTemplate.Click += new EventHandler(btnTemplate_Click);
        // 
        // lblDescription
        // 
        lblDescription.Appearance.Font = new Font(StringTable.Get(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblDescription.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        lblDescription.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        lblDescription.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
        lblDescription.Location = new Point(12, 34);
        lblDescription.Name = StringTable.Get(-1823361980);
        lblDescription.Size = new Size(453, 151);
        lblDescription.TabIndex = 1;
        lblDescription.Text = StringTable.Get(-1823230634);
        // 
        // lblTitle
        // 
        lblTitle.Appearance.Font = new Font(StringTable.Get(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        lblTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
        lblTitle.Location = new Point(12, 9);
        lblTitle.Name = StringTable.Get(-1823309355);
        lblTitle.Size = new Size(372, 19);
        lblTitle.TabIndex = 0;
        lblTitle.Text = StringTable.Get(-1823309368);
        // 
        // lblWarning
        // 
        lblWarning.Appearance.Font = new Font(StringTable.Get(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblWarning.Appearance.ForeColor = Color.Red;
        lblWarning.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        lblWarning.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        lblWarning.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        lblWarning.AutoSizeMode = LabelAutoSizeMode.None;
        lblWarning.Location = new Point(12, 191);
        lblWarning.Name = StringTable.Get(-1823277890);
        lblWarning.Size = new Size(453, 31);
        lblWarning.TabIndex = 2;
        lblWarning.Text = StringTable.Get(-1823273650);
        lblWarning.Visible = false;
        // 
        // lookUpCode
        // 
        lookUpCode.Location = new Point(102, 311);
        lookUpCode.Name = StringTable.Get(-1823372709);
        lookUpCode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lookUpCode.Properties.NullText = string.Empty;
        lookUpCode.Size = new Size(156, 20);
        lookUpCode.TabIndex = 11;
        // 
        // lblCode
        // 
        lblCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblCode.AutoSizeMode = LabelAutoSizeMode.None;
        lblCode.Location = new Point(11, 314);
        lblCode.Name = StringTable.Get(-1823356537);
        lblCode.Size = new Size(85, 13);
        lblCode.TabIndex = 10;
        lblCode.Text = StringTable.Get(-1823387542);
        // 
        // DatabaseImportForm2
        // 
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(477, 478);
        base.Controls.Add(lblCode);
        base.Controls.Add(lookUpCode);
        base.Controls.Add(lblWarning);
        base.Controls.Add(btnTemplate);
        base.Controls.Add(lblDescription);
        base.Controls.Add(lblTitle);
        base.Controls.Add(btnShowLog);
        base.Controls.Add(btnClose);
        base.Controls.Add(progressBar);
        base.Controls.Add(btnProcess);
        base.Controls.Add(lblHeader);
        base.Controls.Add(chkHeader);
        base.Controls.Add(lblSheet);
        base.Controls.Add(cboSheet);
        base.Controls.Add(lblFileName);
        base.Controls.Add(btnBrowse);
        base.Controls.Add(txtFileName);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject(StringTable.Get(-1823356680));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.Get(-1823309404);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-1823309438);
        this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
        this.Load += new EventHandler(Form_Load);
        ((ISupportInitialize)txtFileName.Properties).EndInit();
        ((ISupportInitialize)cboSheet.Properties).EndInit();
        ((ISupportInitialize)chkHeader.Properties).EndInit();
        ((ISupportInitialize)progressBar.Properties).EndInit();
        ((ISupportInitialize)lookUpCode.Properties).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Ends a failed worker run: clears the running flag and has ShowFailure run on the UI thread.
    /// </summary>
    private void FailWorker()
    {
        _isRunning = false;
        if (base.InvokeRequired)
        {
            base.Invoke(_failAction);
        }
    }

    /// <summary>
    /// Called through Invoke after a row conversion failure so that ShowFailure runs on the UI
    /// thread.
    /// </summary>
    private void OnWorkerFailed()
    {
        ShowFailure();
    }

    /// <summary>
    /// Called through Invoke at the normal end of the worker so that ResetControls runs on the UI
    /// thread.
    /// </summary>
    private void OnWorkerFinished()
    {
        ResetControls();
    }

    /// <summary>
    /// Parameterless callback type used to marshal worker notifications to the UI thread.
    /// </summary>
    private delegate void UiAction();

    /// <summary>
    /// Lets UpdateProgress pass the percentage when it re-invokes itself on the UI thread.
    /// </summary>
    private delegate void ProgressDelegate(int value);
}

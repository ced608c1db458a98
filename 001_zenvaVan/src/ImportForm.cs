/*
 * Lets the user pick a database file, checks it over OleDb, and then copies up to four groups of
 * its rows into the application's own tables on a background thread. StartImport validates the
 * chosen path, opens the OleDb connection kept in myConnection, checks a probe query against three
 * accepted values and starts myImportThread. ImportItemMenu_Go runs the checked steps in a fixed
 * order. Each step reads a total and then its rows, inserts each row through the shared dacCmd and
 * adds per-row failures to ErrorLog. Progress and status reach the UI through Invoke-marshalled
 * helpers. Complete, Abort and ErrorButton restore the controls and close the OleDb connection,
 * and FormClosing refuses to close while ImportContinue is set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Data;
using DevExpress.XtraEditors;
using System.Data.OleDb;

public sealed class ImportForm : DevExpress.XtraEditors.XtraForm
{
    #region Delegates
    /// <summary>
    /// UpdateProgressBar uses this delegate to re-invoke itself on the UI thread when a worker
    /// thread calls it.
    /// </summary>
    private delegate void ProgressHandler(int _progress);
    /// <summary>
    /// UpdateSysLabel uses this delegate to re-invoke itself on the UI thread when it is called off
    /// that thread.
    /// </summary>
    private delegate void StatusHandler(string _status);
    /// <summary>
    /// Wraps the parameterless Complete and Abort so the worker thread can run them on the UI
    /// thread through Invoke.
    /// </summary>
    private delegate void WorkHandler();
    #endregion

    #region Variables
    /// <summary>
    /// Opened in the constructor and shared by dacCmd, configReader, allocationEngine,
    /// recordGateway and the DataAccess objects the Ensure helpers create. It is closed only in the
    /// FormClosing handler.
    /// </summary>
    ConnectionSettings2 SQLConnection;
    /// <summary>
    /// One command object reused for every insert in all four steps. Each insert is built as
    /// Prepare, then AddParameter calls, then Execute, and it must finish before the next Prepare
    /// on this object.
    /// </summary>
    DataAccess dacCmd;
    ConfigReader configReader;
    AllocationEngine allocationEngine;
    RecordGateway recordGateway;
    /// <summary>
    /// Set by StartImport from oleObj and read by every import step on the worker thread. Complete,
    /// Abort and ErrorButton close it and set it to null, so each run opens a fresh connection.
    /// </summary>
    System.Data.OleDb.OleDbConnection myConnection;
    DatabaseConnector oleObj;

    /// <summary>
    /// Worker thread that runs ImportItemMenu_Go. StartImport creates a new one for each run and
    /// aborts it if the user confirms a stop.
    /// </summary>
    private Thread myImportThread;
    private WorkHandler CompleteCallback;
    private WorkHandler AbortCallback;

    /// <summary>
    /// Shared across steps and runs. Each step overwrites it with the first column of the last row
    /// from its first query, and then divides its running row count by it to get the progress
    /// percentage.
    /// </summary>
    private double uiTotal = 0;
    /// <summary>
    /// True from just before the worker thread starts until a step fails or the run ends. While it
    /// is true, FormClosing cancels every close request.
    /// </summary>
    bool ImportContinue = false;
    /// <summary>
    /// Trimmed path from the file dialog. It stays empty until the user picks a file, and
    /// StartImport refuses to run while it is empty.
    /// </summary>
    string mdbfile = string.Empty;
    /// <summary>
    /// Collects messages from all steps of a run. StartImport clears it, and the btnStop button
    /// shows it through ShowErrorLog.
    /// </summary>
    string ErrorLog = string.Empty;

    /// <summary>
    /// These five values are read once in Initialization and passed unchanged to every item insert
    /// that ImportItems makes.
    /// </summary>
    string atPriceLevel3 = string.Empty;
    string atPriceLevel4 = string.Empty;
    string atPriceLevel5 = string.Empty;
    string atUnitCost = string.Empty;
    string atAverageCost = string.Empty;
    /// <summary>
    /// Appended to the period id in GetPeriodId and stored on the period row that EnsurePeriod
    /// creates.
    /// </summary>
    string locationCode = StringLookup.Get(-374481669);
    /// <summary>
    /// StartImport accepts a source file only if its probe query returns one of these three values.
    /// </summary>
    string MDB_InvModCDT = StringLookup.Get(-374444685);
    string MDB_InvModCDT2 = StringLookup.Get(-374444735);
    string MDB_InvModCDT3 = StringLookup.Get(-374444718);

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnSource;
    private DevExpress.XtraEditors.TextEdit uiSrcPath;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private System.Windows.Forms.OpenFileDialog uiOpenMDB;
    private DevExpress.XtraEditors.CheckEdit uiMerge;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.SimpleButton btnStart;
    private DevExpress.XtraEditors.ProgressBarControl uiProgress;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.SimpleButton btnStop;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl lblInfo;
    private DevExpress.XtraEditors.CheckEdit uiUpdateItemDetails;
    private DevExpress.XtraEditors.CheckEdit uiUpdateItemModifiers_String;
    private DevExpress.XtraEditors.CheckEdit uiUpdateItemModifiers_Dietary;
    private DevExpress.XtraEditors.LabelControl lblResult_1;
    private DevExpress.XtraEditors.LabelControl uiMSAccessDetected;
    #endregion

    public ImportForm()
    {
        // The SQL connection is opened before the helper objects are built because each of them
        // takes it. Initialization reads through configReader, so it must run after these
        // constructors.
        InitializeComponent();
        //From manager
        SQLConnection = new ConnectionSettings2();
        SQLConnection.SetConnectionString(ConnectionSettings.Current.GetConnectionString());
        SQLConnection.Open();
        //Create all instance
        dacCmd = new DataAccess(SQLConnection);
        configReader = new ConfigReader(SQLConnection);
        allocationEngine = new AllocationEngine(SQLConnection);
        recordGateway = new RecordGateway(SQLConnection);

        Initialization();

        CompleteCallback = new WorkHandler(Complete);
        AbortCallback = new WorkHandler(Abort);
        ImportContinue = false;
    }
    // FormOpener opens the form for a menu command, titled with the menu text.
    public ImportForm(string menu) : this() { Text = menu; }
    //--
    private void Initialization()
    {
        // These settings are fetched once per form instance. Changes made to the configuration
        // while the form is open do not reach ImportItems.
        atPriceLevel3 = configReader.GetValue(StringLookup.Get(-374574729));
        atPriceLevel4 = configReader.GetValue(StringLookup.Get(-374574780));
        atPriceLevel5 = configReader.GetValue(StringLookup.Get(-374574916));
        atUnitCost = configReader.GetValue(StringLookup.Get(-374574768));
        atAverageCost = configReader.GetValue(StringLookup.Get(-374574968));
        // The instruction label's designer text is replaced here with a looked-up string.
        labelControl1.Text = StringLookup.Get(-374444893);
        //Display special note if x64
        if (RuntimeInfo.GetProcessorArchitecture() == 64)
        {
            // The extra note is shown only when the process runs as 64-bit.
            uiMSAccessDetected.Visible = true;
        }
    }
    //--
    private void OnBtnSource(object sender, EventArgs e)
    {
        // FileName is cleared first so that a cancelled dialog leaves it empty. The check below
        // then keeps the previously chosen mdbfile instead of overwriting it.
        uiOpenMDB.FileName = string.Empty;
        uiOpenMDB.Title = StringLookup.Get(-374445101);
        uiOpenMDB.Multiselect = false;
        uiOpenMDB.Filter = StringLookup.Get(-374445263);
        // The dialog result is not read; cancellation is detected through the empty FileName.
        uiOpenMDB.ShowDialog();

        // Only a non-blank selection replaces mdbfile and the read-only path box.
        if (!uiOpenMDB.FileName.Trim().Equals(string.Empty))
        {
            mdbfile = uiOpenMDB.FileName.Trim();
            uiSrcPath.Text = mdbfile;
        }
    }
    //--
    private void ActivateButton(bool _status)
    {
        // btnStart is left out on purpose: during a run it stays enabled and serves as the stop
        // button.
        btnCancel.Enabled = _status;
        btnSource.Enabled = _status;
        uiMerge.Enabled = _status;
        uiUpdateItemModifiers_Dietary.Enabled = _status;
        uiUpdateItemModifiers_String.Enabled = _status;
        uiUpdateItemDetails.Enabled = _status;
    }
    //--
    private void StartButton(object sender, EventArgs e)
    {
        StartImport();
    }
    //--
    private void StartImport()
    {
        //If import currently on go
        if (btnStart.Text.Equals(StringLookup.Get(-374445201)))
        {
            // The caption of btnStart marks whether a run is active. A click while it shows the
            // running caption asks whether to stop. On Yes, the thread is aborted and Complete
            // runs directly on this UI thread. On No, nothing changes. Either way the method
            // returns before any validation.
            DialogResult tmpResponse = MessageBox.Show(StringLookup.Get(-374445213), AppInfo.SystemVendor, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (tmpResponse == DialogResult.Yes)
            {
                myImportThread.Abort();
                myImportThread = null;
                ImportContinue = false;
                Complete();
            }
            return;
        }

        // Checks run in order: empty path, then a missing file, then the connection and the probe
        // query. Each failure ends the start with the form unchanged or reset.
        if (mdbfile.Equals(string.Empty))
        {
            MessageBox.Show(StringLookup.Get(-374445219), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (!System.IO.File.Exists(mdbfile))
        {
            MessageBox.Show(StringLookup.Get(-374445411), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            // A new run starts with an empty error log, so ShowErrorLog never mixes messages from
            // two runs.
            ErrorLog = string.Empty;

            DataTable dtTmp = new DataTable(StringLookup.Get(-374445325));

            oleObj = null;
            //Connect to OleDB
            oleObj = new DatabaseConnector(mdbfile);

            // TryConnect returns 0 on success. Any other value ends the start here without
            // touching the buttons or myConnection.
            int iReturn = oleObj.TryConnect();

            if (iReturn != 0)
            {
                return;
            }

            myConnection = oleObj.GetConnection();
            string sqlStr = string.Empty;
            // The probe query runs on the new OleDb connection, and its Name column decides
            // whether the file is accepted.
            OleDbCommand myCommand = new OleDbCommand(StringLookup.Get(-374445370), myConnection);

            try
            {
                OleDbDataReader dtread = myCommand.ExecuteReader();
                dtTmp.Load(dtread);
            }
            catch (Exception)
            {
                // If the probe cannot be read, ErrorButton re-enables the inputs and closes the
                // connection that was just opened.
                MessageBox.Show(StringLookup.Get(-374445529), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ImportContinue = false;
                ErrorButton();
                return;
            }

            // Only the Name of the last row is kept. With no rows, sqlStr stays empty and fails
            // the check below.
            foreach (DataRow dtRow in dtTmp.Rows)
            {
                sqlStr = ValueConverter.DBNullToString(dtRow["Name"]);
            }

            if (!(sqlStr.Equals(MDB_InvModCDT) ||
                sqlStr.Equals(MDB_InvModCDT2) ||
                sqlStr.Equals(MDB_InvModCDT3)))
            {
                MessageBox.Show(StringLookup.Get(-374445455), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ImportContinue = false;
                ErrorButton();
                return;
            }

            // The order matters. btnStop, the error-log viewer, is hidden so the cleared log
            // cannot be opened mid-run. btnStart keeps working as the stop button, and
            // ImportContinue is set before the thread starts so the form cannot close during the
            // run.
            btnStop.Visible = false;
            btnStart.Enabled = true;
            ActivateButton(false);
            btnStart.Text = StringLookup.Get(-374445201);

            ImportContinue = true;
            // All reading and inserting from here on runs on this worker thread; UI updates go
            // through Invoke.
            myImportThread = new Thread(new ThreadStart(ImportItemMenu_Go));
            myImportThread.Start();
        }
    }
    /////////////////////////////////////////////////////
    // BEGIN OF FUNCTIONAL PROCESS
    /////////////////////////////////////////////////////
    private void ImportItemMenu_Go()
    {
        // Steps run in the fixed order details, dietary modifiers, string modifiers, items, and
        // each runs only if its checkbox is ticked. A nonzero return skips the remaining steps.
        // The failing step has already invoked Abort or Complete, so here only the status is
        // cleared and ImportContinue reset.
        int iReturn = -1;
        string StatusStr = string.Empty;
        // Clears any status left from an earlier run before the first step begins.
        UpdateSysLabel(StatusStr);

        if (uiUpdateItemDetails.Checked)
        {
            StatusStr = StringLookup.Get(-374445687);
            UpdateSysLabel(StatusStr);

            iReturn = ImportItemDetails();

            if (iReturn != 0)
            {
                StatusStr = string.Empty;
                UpdateSysLabel(StatusStr);
                ImportContinue = false;
                return;
            }
        }

        //Dietary String
        if (uiUpdateItemModifiers_Dietary.Checked)
        {
            StatusStr = StringLookup.Get(-374445586);
            UpdateSysLabel(StatusStr);

            iReturn = ImportItemMenuModifierDietary();

            if (iReturn != 0)
            {
                StatusStr = string.Empty;
                UpdateSysLabel(StatusStr);
                ImportContinue = false;
                return;
            }
        }

        //Modifiers String
        if (uiUpdateItemModifiers_String.Checked)
        {
            StatusStr = StringLookup.Get(-374445582);
            UpdateSysLabel(StatusStr);

            iReturn = ImportItemMenuModifierString();

            if (iReturn != 0)
            {
                StatusStr = string.Empty;
                UpdateSysLabel(StatusStr);
                ImportContinue = false;
                return;
            }
        }

        if (uiMerge.Checked)
        {
            StatusStr = StringLookup.Get(-374445606);
            UpdateSysLabel(StatusStr);

            iReturn = ImportItems();

            if (iReturn != 0)
            {
                StatusStr = string.Empty;
                UpdateSysLabel(StatusStr);
                ImportContinue = false;
                return;
            }
        }

        // When no errors were logged, ErrorLog gets a fixed message so the log viewer shows
        // something after a clean run.
        if (ErrorLog.Trim().Equals(string.Empty))
        {
            ErrorLog = StringLookup.Get(-374445789);
        }

        // Cleared before Complete runs so the form can be closed as soon as the completion message
        // is dismissed.
        ImportContinue = false;

        // Complete is marshalled to the UI thread. Invoke blocks until it returns, including its
        // message box.
        if (this.InvokeRequired)
        {
            this.Invoke(new WorkHandler(Complete));
        }

        // The status label is cleared only after Complete has finished on the UI thread.
        StatusStr = string.Empty;
        UpdateSysLabel(StatusStr);
    }

    private int ImportItemDetails()
    {
        // Returns 0 on success, 1 if either source query fails, and -1 if a row's columns cannot
        // be read. A CommandException from one row's insert is logged and the loop continues with
        // the next row. Rows with an empty code are skipped but still count toward progress.
        int iReturn = -1;
        string tmpStr = string.Empty;
        double uiTotalRows = 0;
        double uiUpdate = 0;
        double uiVal = 0;

        string strCode, strName, strField1, strField2, strField3, strField4, strField5, strField6,
            strField7, strField8, strField9, strField10, strField11, strField12, strField13;

        // Both queries load into a fresh DataTable because DataTable.Load would otherwise merge
        // the second result into the first.
        DataTable dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374445804);
        OleDbCommand myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Abort));
            }
            return iReturn;
        }

        // The total is the first column of the last returned row. With no rows, uiTotal keeps
        // whatever an earlier step or run left in it.
        foreach (DataRow dr in dtData.Rows)
        {
            uiTotal = ValueConverter.TextToDouble(dr[0]);
        }

        dtData = null;
        dtData = new DataTable(StringLookup.Get(-374572061));
        // The second query returns the rows to import. Its column names are looked up below by
        // name.
        tmpStr = StringLookup.Get(-374445905);
        myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Complete));
            }
            return iReturn;
        }

        // Example: with a total of 200, the 50th row gives 50 / 200 * 100 = 25, so the bar moves
        // to 25.
        uiTotalRows = uiTotal;
        foreach (DataRow dr in dtData.Rows)
        {
            uiUpdate++;
            try
            {
                uiVal = uiUpdate / uiTotalRows * 100d;
            }
            catch (Exception)
            {
                uiVal = 1d;
            }
            UpdateProgressBar(System.Convert.ToInt32(uiVal));

            // The values are reset on every row so that when a column read throws, the logged code
            // is this row's code (or empty) and not the previous row's.
            strCode = string.Empty;
            strName = string.Empty;
            strField1 = string.Empty;
            strField2 = string.Empty;
            strField3 = string.Empty;
            strField4 = string.Empty;
            strField5 = string.Empty;
            strField6 = string.Empty;
            strField7 = string.Empty;
            strField8 = string.Empty;
            strField9 = string.Empty;
            strField10 = string.Empty;
            strField11 = string.Empty;
            strField12 = string.Empty;
            strField13 = string.Empty;

            try
            {
                // A missing column throws here and ends the whole step through Abort, whereas
                // insert failures below only log and continue.
                strCode = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445938)]);
                strName = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445923)]);
                strField1 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374473289)]);
                strField2 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374476946)]);
                strField3 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445846)]);
                strField4 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374476940)]);
                strField5 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445829)]);
                strField6 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445876)]);
                strField7 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374481827)]);
                strField8 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445860)]);
                strField9 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446035)]);
                strField10 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374477132)]);
                strField11 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446019)]);
                strField12 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374477140)]);
                strField13 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446070)]);
            }
            catch (Exception ex)
            {
                UpdateErrorLog(strCode, ex.Message);
                if (this.InvokeRequired)
                {
                    this.Invoke(new WorkHandler(Abort));
                }
                return iReturn;
            }

            // Each row with a code becomes one insert into the same target that the two modifier
            // steps and EnsureGroup use. The fixed second parameter marks this step's rows; the
            // modifier steps pass other fixed values there.
            if (!strCode.Equals(string.Empty))
            {
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374476877));
                dacCmd.AddParameter(StringLookup.Get(-374476344), strCode);
                dacCmd.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374505869));
                dacCmd.AddParameter(StringLookup.Get(-374482531), strName);
                dacCmd.AddParameter(StringLookup.Get(-374473334), strField1);
                dacCmd.AddParameter(StringLookup.Get(-374478955), strField2);
                dacCmd.AddParameter(StringLookup.Get(-374478870), strField3);
                dacCmd.AddParameter(StringLookup.Get(-374478898), strField5);
                dacCmd.AddParameter(StringLookup.Get(-374478853), strField4);
                dacCmd.AddParameter(StringLookup.Get(-374478912), strField6);
                dacCmd.AddParameter(StringLookup.Get(-374473271), strField7);
                dacCmd.AddParameter(StringLookup.Get(-374478894), strField11);
                // Every inserted row is stamped with the current application user id.
                dacCmd.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);
                dacCmd.AddParameter(StringLookup.Get(-374479183), strField8);
                dacCmd.AddParameter(StringLookup.Get(-374479010), strField9);
                dacCmd.AddParameter(StringLookup.Get(-374479200), strField10);
                dacCmd.AddParameter(StringLookup.Get(-374479067), strField12);
                dacCmd.AddParameter(StringLookup.Get(-374597660), strField13);

                try
                {
                    dacCmd.Execute();
                }
                catch (CommandException ex)
                {
                    // Only CommandException is caught here. Any other exception from Execute
                    // leaves this method and ends the worker thread.
                    UpdateErrorLog(strCode, ex.Message);
                }
            }
        }

        iReturn = 0;
        return iReturn;
    }

    private int ImportItemMenuModifierDietary()
    {
        // Follows the same pattern as ImportItemDetails, with the same return codes. It reads
        // fewer columns, sends empty strings for four parameters that the details step fills from
        // the source, and adds one extra fixed parameter at the end.
        int iReturn = -1;
        string tmpStr = string.Empty;
        double uiTotalRows = 0;
        double uiUpdate = 0;
        double uiVal = 0;

        string strCode, strName, strField1, strField2, strField3, strField4, strField5, strField6,
            strField7, strField11, strField13;

        DataTable dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374445965);
        OleDbCommand myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Abort));
            }
            return iReturn;
        }

        foreach (DataRow dr in dtData.Rows)
        {
            // The total again comes from the last row's first column and replaces the value the
            // previous step left in uiTotal.
            uiTotal = ValueConverter.TextToDouble(dr[0]);
        }

        dtData = null;
        dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374446166);
        myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Complete));
            }
            return iReturn;
        }

        uiTotalRows = uiTotal;
        foreach (DataRow dr in dtData.Rows)
        {
            uiUpdate++;
            try
            {
                uiVal = uiUpdate / uiTotalRows * 100d;
            }
            catch (Exception)
            {
                uiVal = 1d;
            }
            UpdateProgressBar(System.Convert.ToInt32(uiVal));

            strCode = string.Empty;
            strName = string.Empty;
            strField1 = string.Empty;
            strField2 = string.Empty;
            strField3 = string.Empty;
            strField4 = string.Empty;
            strField5 = string.Empty;
            strField6 = string.Empty;
            strField7 = string.Empty;
            strField11 = string.Empty;
            strField13 = string.Empty;

            try
            {
                // The code and name come from columns named differently from the details step. The
                // other column names are shared with it.
                strCode = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446200)]);
                strName = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446186)]);
                strField1 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374473289)]);
                strField2 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374476946)]);
                strField3 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445846)]);
                strField4 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374476940)]);
                strField5 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445829)]);
                strField6 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445876)]);
                strField7 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374481827)]);
                strField11 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446019)]);
                strField13 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446070)]);
            }
            catch (Exception ex)
            {
                UpdateErrorLog(strCode, ex.Message);
                if (this.InvokeRequired)
                {
                    this.Invoke(new WorkHandler(Abort));
                }
                return iReturn;
            }

            if (!strCode.Equals(string.Empty))
            {
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374476877));
                dacCmd.AddParameter(StringLookup.Get(-374476344), strCode);
                // This fixed type value tells dietary rows apart from detail and string-modifier
                // rows in the shared target.
                dacCmd.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374476925));
                dacCmd.AddParameter(StringLookup.Get(-374482531), strName);
                dacCmd.AddParameter(StringLookup.Get(-374473334), strField1);
                dacCmd.AddParameter(StringLookup.Get(-374478955), strField2);
                dacCmd.AddParameter(StringLookup.Get(-374478870), strField3);
                dacCmd.AddParameter(StringLookup.Get(-374478898), strField5);
                dacCmd.AddParameter(StringLookup.Get(-374478853), strField4);
                dacCmd.AddParameter(StringLookup.Get(-374478912), strField6);
                dacCmd.AddParameter(StringLookup.Get(-374473271), strField7);
                dacCmd.AddParameter(StringLookup.Get(-374478894), strField11);
                dacCmd.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);
                // These four parameters are always sent empty here, where the details step fills
                // them from the source row.
                dacCmd.AddParameter(StringLookup.Get(-374479183), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479010), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479200), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479067), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374597660), strField13);
                // This extra parameter is added only by this step, with a fixed looked-up value.
                dacCmd.AddParameter(StringLookup.Get(-374505815), StringLookup.Get(-374446110));

                try
                {
                    dacCmd.Execute();
                }
                catch (CommandException ex)
                {
                    UpdateErrorLog(strCode, ex.Message);
                }
            }
        }

        iReturn = 0;
        return iReturn;
    }

    private int ImportItemMenuModifierString()
    {
        // Same pattern and return codes as the other modifier step, but only the code, name and
        // two other columns are read from each row. Most remaining parameters are sent empty, and
        // the last one is the number 0.
        int iReturn = -1;
        string tmpStr = string.Empty;
        double uiTotalRows = 0;
        double uiUpdate = 0;
        double uiVal = 0;

        string strCode, strName, strField1, strField6;

        DataTable dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374446092);
        OleDbCommand myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Abort));
            }
            return iReturn;
        }

        foreach (DataRow dr in dtData.Rows)
        {
            uiTotal = ValueConverter.TextToDouble(dr[0]);
        }

        dtData = null;
        dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374446289);
        myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Complete));
            }
            return iReturn;
        }

        uiTotalRows = uiTotal;
        foreach (DataRow dr in dtData.Rows)
        {
            uiUpdate++;
            try
            {
                uiVal = uiUpdate / uiTotalRows * 100d;
            }
            catch (Exception)
            {
                uiVal = 1d;
            }
            UpdateProgressBar(System.Convert.ToInt32(uiVal));

            strCode = string.Empty;
            strName = string.Empty;
            strField1 = string.Empty;
            strField6 = string.Empty;

            try
            {
                strCode = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446287)]);
                strName = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446333)]);
                strField1 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374473289)]);
                strField6 = ValueConverter.DBNullToString(dr[StringLookup.Get(-374445876)]);
            }
            catch (Exception ex)
            {
                UpdateErrorLog(strCode, ex.Message);
                if (this.InvokeRequired)
                {
                    this.Invoke(new WorkHandler(Abort));
                }
                return iReturn;
            }

            if (!strCode.Equals(string.Empty))
            {
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374476877));
                dacCmd.AddParameter(StringLookup.Get(-374476344), strCode);
                // This fixed type value is different from the values used by the details and
                // dietary steps.
                dacCmd.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374476902));
                dacCmd.AddParameter(StringLookup.Get(-374482531), strName);
                dacCmd.AddParameter(StringLookup.Get(-374473334), strField1);
                dacCmd.AddParameter(StringLookup.Get(-374478955), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374478870), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374478898), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374478853), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374478912), strField6);
                dacCmd.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);
                dacCmd.AddParameter(StringLookup.Get(-374479183), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479010), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479200), string.Empty);
                dacCmd.AddParameter(StringLookup.Get(-374479067), string.Empty);
                // A numeric 0 is bound here; the other two steps bind a string column under a
                // different parameter name.
                dacCmd.AddParameter(StringLookup.Get(-374446317), 0);

                try
                {
                    dacCmd.Execute();
                }
                catch (CommandException ex)
                {
                    UpdateErrorLog(strCode, ex.Message);
                }
            }
        }

        iReturn = 0;
        return iReturn;
    }

    private int ImportItems()
    {
        // Writes one item per source row together with its related rows. First it makes sure the
        // current period exists; a failure there is only logged. For each row it applies the trial
        // limit, reads the columns, derives a stock mode from the type, inserts the item and then
        // detail and price rows, and finally an opening-stock row when the quantity is positive.
        // Returns 0, 1 or -1 like the other steps.
        int iReturn = -1;
        string tmpStr = string.Empty;
        double uiTotalRows = 0;
        double uiUpdate = 0;
        double uiVal = 0;
        // Counts opening-stock rows in this run, starting at 1. It goes into both the stock id and
        // a sequence parameter.
        long lStockSeq = 0;
        int iSequence;

        string strMode, strCode, strAltCode, strName, strCategory, strUnit, strType, strFlag, strFlag2,
            strNote, strWarehouse, strGroup, strRemark, strStockMode;
        string strDetailId, strPriceId, strStockId, strPeriodId;
        double dQtyFactor, dPrice, dPrice2, dQty, dValue;
        bool bSaved;

        string periodError = string.Empty;
        // The period row must exist before any opening-stock row refers to it through GetPeriodId.
        EnsurePeriod(ref periodError);
        if (!periodError.Trim().Equals(string.Empty))
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374446237) + periodError + StringLookup.Get(-374586144);
        }

        DataTable dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374446267);
        OleDbCommand myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Abort));
            }
            return iReturn;
        }

        foreach (DataRow dr in dtData.Rows)
        {
            // Total for the progress bar, taken from the last row's first column of the first
            // query.
            uiTotal = ValueConverter.TextToDouble(dr[0]);
        }

        dtData = null;
        dtData = new DataTable(StringLookup.Get(-374572061));
        tmpStr = StringLookup.Get(-374446456);
        myCommand = new OleDbCommand(tmpStr, myConnection);

        try
        {
            OleDbDataReader dtread = myCommand.ExecuteReader();
            dtData.Load(dtread);
        }
        catch (Exception ex)
        {
            ErrorLog = ErrorLog + StringLookup.Get(-374445748) + ex.Message + StringLookup.Get(-374586144);
            ImportContinue = false;
            iReturn = 1;
            if (this.InvokeRequired)
            {
                this.Invoke(new WorkHandler(Complete));
            }
            return iReturn;
        }

        uiTotalRows = uiTotal;
        foreach (DataRow dr in dtData.Rows)
        {
            uiUpdate++;

            // Under a trial license the loop stops at the first row past MaxRecords. With
            // MaxRecords 50, rows 1 to 50 are imported and row 51 shows the message and ends the
            // loop. The method still returns 0, so the run completes normally.
            if (ComponentInfo.Level == ComponentInfo.LicenseLevel.Trial && uiUpdate > ComponentInfo.MaxRecords)
            {
                MessageBox.Show(StringLookup.Get(-374483939), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }

            try
            {
                uiVal = uiUpdate / uiTotalRows * 100d;
            }
            catch (Exception)
            {
                uiVal = 1d;
            }
            UpdateProgressBar(System.Convert.ToInt32(uiVal));

            strMode = string.Empty;
            strCode = string.Empty;
            strAltCode = string.Empty;
            strName = string.Empty;
            strCategory = string.Empty;
            strUnit = string.Empty;
            dQtyFactor = 0d;
            dPrice = 0d;
            dPrice2 = 0d;
            dQty = 0d;
            dValue = 0d;
            strType = string.Empty;
            strFlag = string.Empty;
            strNote = string.Empty;
            strGroup = string.Empty;
            strRemark = string.Empty;
            strWarehouse = string.Empty;
            bSaved = false;

            try
            {
                // strMode comes from a fixed looked-up value, not from the row. The branch below
                // compares it against the same looked-up value.
                strMode = ValueConverter.DBNullToString(StringLookup.Get(-374582175));
                strCode = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446499)]);
                strAltCode = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446512)]);
                strName = ValueConverter.DBNullToString(dr[StringLookup.Get(-374602098)]);
                strCategory = ValueConverter.DBNullToString(dr[StringLookup.Get(-374550121)]);
                strUnit = ValueConverter.DBNullToString(dr[StringLookup.Get(-374550140)]);
                // Name, category and unit are trimmed before being used as keys, so padded source
                // values map to the same category and unit rows.
                strName = strName.Trim();
                strCategory = strCategory.Trim();
                strUnit = strUnit.Trim();
                // The quantity factor is fixed at 1 and used only by the detail row in the second
                // branch.
                dQtyFactor = 1d;
                dPrice = ValueConverter.DBNullToDouble(dr[StringLookup.Get(-374521374)]);
                dPrice2 = ValueConverter.DBNullToDouble(dr[StringLookup.Get(-374521288)]);
                dQty = ValueConverter.DBNullToDouble(dr[StringLookup.Get(-374446658)]);
                dValue = ValueConverter.DBNullToDouble(dr[StringLookup.Get(-374521159)]);
                strType = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446705)]);
                // The flag and warehouse are fixed looked-up values. The warehouse falls back to
                // AppSettings.BranchCode only if that value is blank; otherwise EnsureWarehouse
                // registers it and cuts it to three characters.
                strFlag = StringLookup.Get(-374582079);
                strNote = string.Empty;
                strWarehouse = StringLookup.Get(-374542651);
                strGroup = ValueConverter.DBNullToString(dr[StringLookup.Get(-374539447)]);
                strRemark = ValueConverter.DBNullToString(dr[StringLookup.Get(-374446070)]);

                if (strWarehouse.Trim().Equals(string.Empty))
                {
                    strWarehouse = AppSettings.BranchCode;
                }
                else
                {
                    strWarehouse = EnsureWarehouse(strWarehouse);
                }
            }
            catch (Exception ex)
            {
                UpdateErrorLog(strCode, ex.Message);
                if (this.InvokeRequired)
                {
                    this.Invoke(new WorkHandler(Abort));
                }
                return iReturn;
            }

            // The stock mode defaults to the first value. Three specific type values switch it to
            // the second value, and any other type keeps the default. The price row below is
            // written only for the default mode.
            strFlag2 = StringLookup.Get(-374582079);
            strStockMode = StringLookup.Get(-374582239);
            if (strType == StringLookup.Get(-374586809))
            {
                strStockMode = StringLookup.Get(-374582239);
            }
            else if (strType == StringLookup.Get(-374582375) || strType == StringLookup.Get(-374582383) || strType == StringLookup.Get(-374582295))
            {
                strStockMode = StringLookup.Get(-374551935);
            }

            if (strMode.Equals(StringLookup.Get(-374582175)))
            {
                if (!strCode.Equals(string.Empty))
                {
                    dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374552297));
                    dacCmd.AddParameter(StringLookup.Get(-374550543), strCode);
                    dacCmd.AddParameter(StringLookup.Get(-374550571), strName);
                    // EnsureCategory and EnsureUnit run as argument expressions in the middle of
                    // dacCmd's parameter list. They use their own DataAccess objects, so their
                    // lookup inserts execute first without disturbing dacCmd's pending parameters.
                    dacCmd.AddParameter(StringLookup.Get(-374597744), EnsureCategory(strCategory));
                    dacCmd.AddParameter(StringLookup.Get(-374550746), EnsureUnit(strUnit));
                    dacCmd.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);
                    dacCmd.AddParameter(StringLookup.Get(-374573728), strType);
                    dacCmd.AddParameter(StringLookup.Get(-374537635), strFlag);
                    dacCmd.AddParameter(StringLookup.Get(-374446690), strFlag2);
                    dacCmd.AddParameter(StringLookup.Get(-374506293), dValue);
                    dacCmd.AddParameter(StringLookup.Get(-374531846), strStockMode);
                    dacCmd.AddParameter(StringLookup.Get(-374550771), strNote);
                    dacCmd.AddParameter(StringLookup.Get(-374597660), strRemark);
                    // The group parameter is sent only for a non-blank group, after EnsureGroup
                    // has inserted it.
                    if (!strGroup.Trim().Equals(string.Empty))
                    {
                        dacCmd.AddParameter(StringLookup.Get(-374539213), EnsureGroup(strGroup));
                    }
                    dacCmd.AddParameter(StringLookup.Get(-374550899), dPrice);
                    dacCmd.AddParameter(StringLookup.Get(-374524222), dPrice2);
                    dacCmd.AddParameter(StringLookup.Get(-374446611), StringLookup.Get(-374582255));
                    dacCmd.AddParameter(StringLookup.Get(-374521032), strWarehouse);
                    // The five configuration values read in Initialization are passed with every
                    // item.
                    dacCmd.AddParameter(StringLookup.Get(-374446596), atPriceLevel3);
                    dacCmd.AddParameter(StringLookup.Get(-374446642), atPriceLevel4);
                    dacCmd.AddParameter(StringLookup.Get(-374589048), atPriceLevel5);
                    dacCmd.AddParameter(StringLookup.Get(-374446631), atUnitCost);
                    dacCmd.AddParameter(StringLookup.Get(-374446806), atAverageCost);

                    try
                    {
                        dacCmd.Execute();
                        // bSaved stays true only if the item insert did not throw. It gates the
                        // detail and price rows and, in this branch, the opening-stock row.
                        bSaved = true;
                    }
                    catch (CommandException ex)
                    {
                        UpdateErrorLog(strCode, ex.Message);
                        bSaved = false;
                    }

                    if (bSaved)
                    {
                        // The detail id is the branch code, a separator, the item code, a
                        // separator, the current tick count and a suffix. Two items therefore get
                        // different ids as long as their codes or tick counts differ.
                        strDetailId = string.Concat(AppSettings.BranchCode, StringLookup.Get(-374586280), strCode, StringLookup.Get(-374586280),
                            DateTime.Now.Ticks.ToString(), StringLookup.Get(-374506601));
                        dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374505505));
                        dacCmd.AddParameter(StringLookup.Get(-374600823), strDetailId);
                        dacCmd.AddParameter(StringLookup.Get(-374550543), strCode);
                        dacCmd.AddParameter(StringLookup.Get(-374550746), EnsureUnit(strUnit));
                        // In this branch the quantity factor is the literal 1, not dQtyFactor.
                        dacCmd.AddParameter(StringLookup.Get(-374532217), 1);
                        if (!strAltCode.Trim().Equals(string.Empty))
                        {
                            dacCmd.AddParameter(StringLookup.Get(-374539227), strAltCode);
                        }
                        dacCmd.AddParameter(StringLookup.Get(-374550899), dPrice);
                        dacCmd.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374582175));
                        dacCmd.AddParameter(StringLookup.Get(-374486849), DateTime.Now);

                        try
                        {
                            dacCmd.Execute();
                        }
                        catch (CommandException ex)
                        {
                            UpdateErrorLog(strCode, ex.Message);
                        }

                        // A price row is written only when the stock mode kept its default value.
                        if (strStockMode.Equals(StringLookup.Get(-374582239)))
                        {
                            strPriceId = string.Concat(AppSettings.BranchCode, StringLookup.Get(-374586280), strCode, StringLookup.Get(-374586280),
                                DateTime.Now.Ticks.ToString(), StringLookup.Get(-374506601));
                            dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374521724));
                            dacCmd.AddParameter(StringLookup.Get(-374600823), strPriceId);
                            dacCmd.AddParameter(StringLookup.Get(-374550543), strCode);
                            dacCmd.AddParameter(StringLookup.Get(-374532004), StringLookup.Get(-374582239));
                            dacCmd.AddParameter(StringLookup.Get(-374550746), EnsureUnit(strUnit));
                            dacCmd.AddParameter(StringLookup.Get(-374542347), dPrice2);
                            dacCmd.AddParameter(StringLookup.Get(-374486849), DateTime.Now);

                            try
                            {
                                dacCmd.Execute();
                            }
                            catch (CommandException ex)
                            {
                                UpdateErrorLog(strCode, ex.Message);
                            }
                        }
                    }
                }
            }
            else if (!strCode.Equals(string.Empty))
            {
                // In this branch, GetSequence supplies a number for the target and item code. It
                // is appended after an extra separator, so detail ids here carry one more segment
                // than in the first branch.
                iSequence = allocationEngine.GetSequence(StringLookup.Get(-374505505), StringLookup.Get(-374550543), strCode);
                strDetailId = string.Concat(AppSettings.BranchCode, StringLookup.Get(-374586280), strCode, StringLookup.Get(-374586280),
                    DateTime.Now.Ticks.ToString(), StringLookup.Get(-374586280), iSequence.ToString());
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374505505));
                dacCmd.AddParameter(StringLookup.Get(-374600823), strDetailId);
                dacCmd.AddParameter(StringLookup.Get(-374550543), strCode);
                dacCmd.AddParameter(StringLookup.Get(-374550746), EnsureUnit(strUnit));
                dacCmd.AddParameter(StringLookup.Get(-374532217), dQtyFactor);
                if (!strAltCode.Trim().Equals(string.Empty))
                {
                    dacCmd.AddParameter(StringLookup.Get(-374539227), strAltCode);
                }
                dacCmd.AddParameter(StringLookup.Get(-374550899), dPrice);
                dacCmd.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374582191));
                dacCmd.AddParameter(StringLookup.Get(-374486849), DateTime.Now);

                try
                {
                    dacCmd.Execute();
                }
                catch (CommandException ex)
                {
                    UpdateErrorLog(strCode, ex.Message);
                }

                // A fresh sequence is fetched for the price target before its id is built,
                // independent of the detail sequence above.
                iSequence = allocationEngine.GetSequence(StringLookup.Get(-374521724), StringLookup.Get(-374550543), strCode);
                strPriceId = string.Concat(AppSettings.BranchCode, StringLookup.Get(-374586280), strCode, StringLookup.Get(-374586280),
                    DateTime.Now.Ticks.ToString(), StringLookup.Get(-374586280), iSequence.ToString());
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374521724));
                dacCmd.AddParameter(StringLookup.Get(-374600823), strPriceId);
                dacCmd.AddParameter(StringLookup.Get(-374550543), strCode);
                dacCmd.AddParameter(StringLookup.Get(-374532004), StringLookup.Get(-374582239));
                dacCmd.AddParameter(StringLookup.Get(-374550746), EnsureUnit(strUnit));
                dacCmd.AddParameter(StringLookup.Get(-374542347), dPrice2);
                dacCmd.AddParameter(StringLookup.Get(-374486849), DateTime.Now);

                try
                {
                    dacCmd.Execute();
                }
                catch (CommandException ex)
                {
                    UpdateErrorLog(strCode, ex.Message);
                }
            }

            //Opening stock
            if (dQty > 0d && !strCode.Equals(string.Empty) && (bSaved || !strMode.Equals(StringLookup.Get(-374582175))))
            {
                // An opening-stock row needs a positive quantity, a non-empty code, and either a
                // saved item or the second branch. lStockSeq is incremented before the insert, so
                // a failed insert still uses up a number. Example: quantity 5 at price 2.5 gives
                // an amount of 12.5.
                lStockSeq++;
                strPeriodId = GetPeriodId();
                // The stock id is the period id, a separator, the tick count, another separator
                // and lStockSeq.
                strStockId = string.Concat(GetPeriodId(), StringLookup.Get(-374584771), DateTime.Now.Ticks.ToString(),
                    StringLookup.Get(-374586280), lStockSeq.ToString());
                dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374449140));
                dacCmd.AddParameter(StringLookup.Get(-374597164), strStockId);
                dacCmd.AddParameter(StringLookup.Get(-374597320), lStockSeq);
                dacCmd.AddParameter(StringLookup.Get(-374597610), strPeriodId);
                dacCmd.AddParameter(StringLookup.Get(-374550112), strCode);
                dacCmd.AddParameter(StringLookup.Get(-374449883), strWarehouse);
                dacCmd.AddParameter(StringLookup.Get(-374601142), dQty);
                dacCmd.AddParameter(StringLookup.Get(-374446797), 0);
                dacCmd.AddParameter(StringLookup.Get(-374550140), EnsureUnit(strUnit));
                dacCmd.AddParameter(StringLookup.Get(-374550213), dPrice);
                dacCmd.AddParameter(StringLookup.Get(-374600381), dPrice * dQty);
                dacCmd.AddParameter(StringLookup.Get(-374572788), DateTime.Now);

                try
                {
                    dacCmd.Execute();
                    // CheckStatusFlag runs only if the stock insert did not throw. A
                    // CommandException from either call is logged with this step's own separator
                    // text.
                    recordGateway.CheckStatusFlag(strCode, strWarehouse, EnsureUnit(strUnit), dQty, strType);
                }
                catch (CommandException ex)
                {
                    ErrorLog = string.Concat(ErrorLog, StringLookup.Get(-374446049), strCode, StringLookup.Get(-374446844), ex.Message, StringLookup.Get(-374586144));
                }
            }
        }

        iReturn = 0;
        return iReturn;
    }
    /////////////////////////////////////////////////////
    // END OF FUNCTIONAL PROCESS
    /////////////////////////////////////////////////////
    // --------------------------
    // Callback Threading functions
    // --------------------------
    private void UpdateProgressBar(int _progress)
    {
        // On the worker thread the method re-invokes itself through Invoke. That call blocks until
        // the UI thread has set the position and repainted, so every row waits for one repaint.
        if (uiProgress.InvokeRequired)
        {
            ProgressHandler d = new ProgressHandler(UpdateProgressBar);
            this.Invoke(d, new object[] { _progress });
        }
        else
        {
            uiProgress.Position = _progress;
            this.Refresh();
        }
    }

    private void UpdateSysLabel(string _progress)
    {
        // Uses the same pattern as UpdateProgressBar. Refresh makes the new text appear even while
        // the UI thread is busy with that Invoke traffic.
        if (lblResult_1.InvokeRequired)
        {
            StatusHandler d = new StatusHandler(UpdateSysLabel);
            this.Invoke(d, new object[] { _progress });
        }
        else
        {
            lblResult_1.Text = _progress;
            this.Refresh();
        }
    }

    private void Complete()
    {
        // Must run on the UI thread. It resets the buttons, makes btnStop (the error-log viewer)
        // visible and re-enables the inputs. Closing a null connection throws, and that exception
        // is caught, so repeated calls are harmless. Only then does it run the license check and
        // show the completion message.
        btnStart.Enabled = true;
        btnStop.Visible = true;
        btnStart.Text = StringLookup.Get(-374547986);
        uiProgress.Position = 0;
        ActivateButton(true);

        try
        {
            myConnection.Close();
            myConnection = null;
        }
        catch (Exception)
        {
        }

        // The license check is given the SQL connection string and runs after every completed run,
        // including runs cut short by the trial limit.
        LicenseChecker licenseChecker = new LicenseChecker(SQLConnection.GetConnectionString());
        licenseChecker.Check();
        licenseChecker = null;

        MessageBox.Show((IWin32Window)this, StringLookup.Get(-374533515), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void Abort()
    {
        // Performs the same reset as Complete and also clears ImportContinue. It shows an error
        // message instead of running the license check.
        btnStart.Enabled = true;
        btnStop.Visible = true;
        btnStart.Text = StringLookup.Get(-374547986);
        uiProgress.Position = 0;
        ActivateButton(true);
        ImportContinue = false;

        try
        {
            myConnection.Close();
            myConnection = null;
        }
        catch (Exception)
        {
        }

        MessageBox.Show((IWin32Window)this, StringLookup.Get(-374446725), AppInfo.SystemVendor, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void ErrorButton()
    {
        // Used by StartImport when the file fails the checks before any thread starts. It shows no
        // message because the caller has already shown one.
        btnStart.Enabled = true;
        btnStop.Visible = true;
        btnStart.Text = StringLookup.Get(-374547986);
        uiProgress.Position = 0;
        ActivateButton(true);

        try
        {
            myConnection.Close();
            myConnection = null;
        }
        catch (Exception)
        {
        }
    }

    private string GetPeriodId()
    {
        string sPeriodId = string.Empty;
        // The period id is the year-month text, a separator and locationCode, so each location
        // gets its own period row per month.
        sPeriodId = GetYearMonth() + StringLookup.Get(-374446859) + locationCode;
        return sPeriodId;
    }

    private string GetYearMonth()
    {
        // The month is formatted with a looked-up format string and joined to the year with the
        // shared separator.
        string sYearMonth = string.Concat(AppSettings.Year, StringLookup.Get(-374586280), AppSettings.Month.ToString(StringLookup.Get(-374591710)));
        return sYearMonth;
    }

    private DateTime GetPeriodStart()
    {
        // The first day of the configured month is used for both date parameters of a new period
        // row.
        DateTime dtPeriod = new DateTime(AppSettings.Year, AppSettings.Month, 1);
        return dtPeriod;
    }

    private void EnsurePeriod(ref string _error)
    {
        string sError = string.Empty;
        string sPeriodId = GetPeriodId();
        DateTime dtPeriod = GetPeriodStart();

        // Exactly one matching row means the period exists and nothing is inserted. A count of 0,
        // or of more than one, falls through to the insert.
        int iReturn = dacCmd.CountRows(StringLookup.Get(-374449123), StringLookup.Get(-374597610), sPeriodId);
        if (iReturn == 1)
        {
            _error = sError;
            return;
        }

        dacCmd.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374449123));
        dacCmd.AddParameter(StringLookup.Get(-374597610), sPeriodId);
        dacCmd.AddParameter(StringLookup.Get(-374601691), AppSettings.BranchCode);
        dacCmd.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);
        dacCmd.AddParameter(StringLookup.Get(-374599582), 1);
        dacCmd.AddParameter(StringLookup.Get(-374600762), dtPeriod);
        dacCmd.AddParameter(StringLookup.Get(-374449042), dtPeriod);
        dacCmd.AddParameter(StringLookup.Get(-374572288), locationCode);
        dacCmd.AddParameter(StringLookup.Get(-374601723), PermissionChecker.UserName);
        dacCmd.AddParameter(StringLookup.Get(-374572788), DateTime.Now);
        // The last parameter is a configuration value fetched fresh at insert time, unlike the
        // cached price settings.
        dacCmd.AddParameter(StringLookup.Get(-374449027), configReader.GetValue(StringLookup.Get(-374574887)));

        try
        {
            iReturn = -1;
            iReturn = dacCmd.Execute();
        }
        catch (CommandException ex)
        {
            // Only the message of a CommandException is passed back through _error. ImportItems
            // appends it to ErrorLog and carries on.
            sError = ex.Message + StringLookup.Get(-374586144);
        }

        _error = sError;
    }

    private string EnsureWarehouse(string _code)
    {
        // Codes longer than three characters are cut to their first three, so "ABCDE" becomes
        // "ABC". Every exception from the insert is swallowed, and the cut code is returned
        // whether or not the insert succeeded.
        string sCode = _code;
        if (sCode.Length > 3)
        {
            sCode = _code.Substring(0, 3);
        }

        DataAccess dacTmp = new DataAccess(SQLConnection);
        dacTmp.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374472986));
        dacTmp.AddParameter(StringLookup.Get(-374566859), sCode);
        dacTmp.AddParameter(StringLookup.Get(-374473198), StringLookup.Get(-374519862));

        try
        {
            dacTmp.Execute();
        }
        catch (Exception)
        {
        }

        return sCode;
    }

    private string EnsureCategory(string _code)
    {
        string sCode = _code;
        // Codes longer than 20 characters are cut to their first 19. A 25-character code becomes
        // 19 characters, and a code of exactly 20 is kept. The same value is sent as both code and
        // name, and every exception is swallowed.
        if (_code.Length > 20)
        {
            sCode = _code.Substring(0, 19);
        }

        DataAccess dacTmp = new DataAccess(SQLConnection);
        dacTmp.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374472720));
        dacTmp.AddParameter(StringLookup.Get(-374597744), sCode);
        dacTmp.AddParameter(StringLookup.Get(-374472705), sCode);

        try
        {
            dacTmp.Execute();
        }
        catch (Exception)
        {
        }

        return sCode;
    }

    private string EnsureUnit(string _code)
    {
        string sCode = _code;
        // Uses the same rule as EnsureCategory: more than 20 characters are cut to 19. ImportItems
        // can call this up to five times per row, and each call attempts the insert again.
        if (_code.Length > 20)
        {
            sCode = _code.Substring(0, 19);
        }

        DataAccess dacTmp = new DataAccess(SQLConnection);
        dacTmp.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374498619));
        dacTmp.AddParameter(StringLookup.Get(-374550746), sCode);
        dacTmp.AddParameter(StringLookup.Get(-374498571), sCode);

        try
        {
            dacTmp.Execute();
        }
        catch (Exception)
        {
        }

        return sCode;
    }

    private string EnsureGroup(string _name)
    {
        // Inserts into the same target, with the same fixed type value, as ImportItemDetails. The
        // code is cut like a category code, while the name is sent untruncated.
        string sCode = _name;
        if (_name.Length > 20)
        {
            sCode = _name.Substring(0, 19);
        }

        DataAccess dacTmp = new DataAccess(SQLConnection);
        dacTmp.Prepare(DataAccess.CallKind.Insert, StringLookup.Get(-374476877));
        dacTmp.AddParameter(StringLookup.Get(-374476344), sCode);
        dacTmp.AddParameter(StringLookup.Get(-374573728), StringLookup.Get(-374505869));
        dacTmp.AddParameter(StringLookup.Get(-374482531), _name);
        dacTmp.AddParameter(StringLookup.Get(-374586843), AppSettings.UserId);

        try
        {
            dacTmp.Execute();
        }
        catch (Exception)
        {
        }

        return sCode;
    }

    //--
    private void UpdateErrorLog(string _Code, string _ErrorStr)
    {
        // Each entry holds the item code and the message, wrapped in looked-up separator text,
        // appended in order.
        ErrorLog = string.Concat(ErrorLog, StringLookup.Get(-374446049), _Code, StringLookup.Get(-374446063), _ErrorStr, StringLookup.Get(-374586144));
    }

    private void btnStop_Click(object sender, EventArgs e)
    {
        // Wired to btnCancel. Closing still goes through the FormClosing handler, which refuses
        // while an import runs.
        base.Close();
    }

    private void ShowErrorLog(object sender, EventArgs e)
    {
        // Wired to btnStop, which is hidden during a run and shown again by Complete, Abort and
        // ErrorButton.
        using (MessageForm frmLog = new MessageForm(StringLookup.Get(-374491331), ErrorLog))
        {
            frmLog.ShowDialog();
        }
    }

    private void ImportItemMenu_FormClosing(object sender, FormClosingEventArgs e)
    {
        // While a run is active, every close request is cancelled.
        if (ImportContinue)
        {
            e.Cancel = true;
            return;
        }

        try
        {
            // Both connections are closed and released. Any exception is ignored so the form can
            // always close once no run is active.
            if (myConnection != null)
            {
                myConnection.Close();
            }
            myConnection = null;
            oleObj = null;

            SQLConnection.Close();
            SQLConnection = null;
        }
        catch (Exception)
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only designer components are disposed here; the connections are handled in the
            // FormClosing handler.
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. All four step checkboxes start checked, btnStop starts hidden, and the
    /// 64-bit note stays hidden until Initialization shows it. btnStop opens the error log,
    /// btnCancel closes the form, and FormClosing is hooked to the running-import guard.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
        this.uiSrcPath = new DevExpress.XtraEditors.TextEdit();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.uiOpenMDB = new System.Windows.Forms.OpenFileDialog();
        this.uiMerge = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.uiProgress = new DevExpress.XtraEditors.ProgressBarControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.lblInfo = new DevExpress.XtraEditors.LabelControl();
        this.uiUpdateItemDetails = new DevExpress.XtraEditors.CheckEdit();
        this.uiUpdateItemModifiers_String = new DevExpress.XtraEditors.CheckEdit();
        this.uiUpdateItemModifiers_Dietary = new DevExpress.XtraEditors.CheckEdit();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.btnStop = new DevExpress.XtraEditors.SimpleButton();
        this.btnStart = new DevExpress.XtraEditors.SimpleButton();
        this.btnSource = new DevExpress.XtraEditors.SimpleButton();
        this.lblResult_1 = new DevExpress.XtraEditors.LabelControl();
        this.uiMSAccessDetected = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.uiSrcPath.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiMerge.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiProgress.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemDetails.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemModifiers_String.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemModifiers_Dietary.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // uiSrcPath
        // 
        this.uiSrcPath.Location = new System.Drawing.Point(99, 212);
        this.uiSrcPath.Name = "uiSrcPath";
        this.uiSrcPath.Properties.ReadOnly = true;
        this.uiSrcPath.Size = new System.Drawing.Size(244, 20);
        this.uiSrcPath.TabIndex = 3;
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.Options.UseTextOptions = true;
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(11, 215);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(85, 13);
        this.labelControl3.TabIndex = 2;
        this.labelControl3.Text = "Source OPRDAT";
        // 
        // uiMerge
        // 
        this.uiMerge.EditValue = true;
        this.uiMerge.Location = new System.Drawing.Point(97, 244);
        this.uiMerge.Name = "uiMerge";
        this.uiMerge.Properties.Caption = "Merge";
        this.uiMerge.Size = new System.Drawing.Size(138, 19);
        this.uiMerge.TabIndex = 6;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.Options.UseTextOptions = true;
        this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(11, 246);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(85, 13);
        this.labelControl5.TabIndex = 5;
        this.labelControl5.Text = "Type of Import";
        // 
        // uiProgress
        // 
        this.uiProgress.Location = new System.Drawing.Point(46, 350);
        this.uiProgress.Name = "uiProgress";
        this.uiProgress.Size = new System.Drawing.Size(381, 18);
        this.uiProgress.TabIndex = 10;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.labelControl1.Appearance.Options.UseFont = true;
        this.labelControl1.Appearance.Options.UseTextOptions = true;
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(12, 30);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(453, 137);
        this.labelControl1.TabIndex = 1;
        this.labelControl1.Text = "To import menu, please select the OPERA DATA file (operadbxx_dburea.accdb)";
        // 
        // lblInfo
        // 
        this.lblInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        this.lblInfo.Appearance.Options.UseFont = true;
        this.lblInfo.Appearance.Options.UseTextOptions = true;
        this.lblInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInfo.Location = new System.Drawing.Point(12, 5);
        this.lblInfo.Name = "lblInfo";
        this.lblInfo.Size = new System.Drawing.Size(451, 19);
        this.lblInfo.TabIndex = 0;
        this.lblInfo.Text = "Import Food and Beverage Master File";
        // 
        // uiUpdateItemDetails
        // 
        this.uiUpdateItemDetails.EditValue = true;
        this.uiUpdateItemDetails.Location = new System.Drawing.Point(97, 269);
        this.uiUpdateItemDetails.Name = "uiUpdateItemDetails";
        this.uiUpdateItemDetails.Properties.Caption = "Menu Details";
        this.uiUpdateItemDetails.Size = new System.Drawing.Size(138, 19);
        this.uiUpdateItemDetails.TabIndex = 7;
        // 
        // uiUpdateItemModifiers_String
        // 
        this.uiUpdateItemModifiers_String.EditValue = true;
        this.uiUpdateItemModifiers_String.Location = new System.Drawing.Point(241, 269);
        this.uiUpdateItemModifiers_String.Name = "uiUpdateItemModifiers_String";
        this.uiUpdateItemModifiers_String.Properties.Caption = "Modifiers String";
        this.uiUpdateItemModifiers_String.Size = new System.Drawing.Size(138, 19);
        this.uiUpdateItemModifiers_String.TabIndex = 9;
        // 
        // uiUpdateItemModifiers_Dietary
        // 
        this.uiUpdateItemModifiers_Dietary.EditValue = true;
        this.uiUpdateItemModifiers_Dietary.Location = new System.Drawing.Point(241, 244);
        this.uiUpdateItemModifiers_Dietary.Name = "uiUpdateItemModifiers_Dietary";
        this.uiUpdateItemModifiers_Dietary.Properties.Caption = "Modifiers Dietary";
        this.uiUpdateItemModifiers_Dietary.Size = new System.Drawing.Size(138, 19);
        this.uiUpdateItemModifiers_Dietary.TabIndex = 8;
        // 
        // btnStop
        // 
        this.btnStop.Image = ImageResources.GetImage089();
        this.btnStop.Location = new System.Drawing.Point(246, 436);
        this.btnStop.Name = "btnStop";
        this.btnStop.Size = new System.Drawing.Size(127, 25);
        this.btnStop.TabIndex = 12;
        this.btnStop.Text = "&Abort";
        this.btnStop.Visible = false;
        this.btnStop.Click += new System.EventHandler(this.ShowErrorLog);
        // 
        // btnCancel
        // 
        this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(-374574413))));
        this.btnCancel.Location = new System.Drawing.Point(379, 436);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(84, 25);
        this.btnCancel.TabIndex = 13;
        this.btnCancel.Text = "&Exit";
        this.btnCancel.Click += new System.EventHandler(this.btnStop_Click);
        // 
        // btnStart
        // 
        this.btnStart.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        this.btnStart.Appearance.Options.UseFont = true;
        this.btnStart.Image = ImageResources.GetImage143();
        this.btnStart.Location = new System.Drawing.Point(189, 386);
        this.btnStart.Name = "btnStart";
        this.btnStart.Size = new System.Drawing.Size(95, 32);
        this.btnStart.TabIndex = 11;
        this.btnStart.Text = "Start";
        this.btnStart.Click += new System.EventHandler(this.StartButton);
        // 
        // btnSource
        // 
        this.btnSource.Image = ImageResources.GetImage065();
        this.btnSource.Location = new System.Drawing.Point(349, 210);
        this.btnSource.Name = "btnSource";
        this.btnSource.Size = new System.Drawing.Size(78, 24);
        this.btnSource.TabIndex = 4;
        this.btnSource.Text = "Browse...";
        this.btnSource.Click += new System.EventHandler(this.OnBtnSource);
        // 
        // lblResult_1
        // 
        this.lblResult_1.Appearance.Options.UseTextOptions = true;
        this.lblResult_1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblResult_1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblResult_1.Location = new System.Drawing.Point(46, 331);
        this.lblResult_1.Name = "lblResult_1";
        this.lblResult_1.Size = new System.Drawing.Size(381, 13);
        this.lblResult_1.TabIndex = 14;
        this.lblResult_1.Text = StringLookup.Get(-374586280);
        // 
        // uiMSAccessDetected
        // 
        this.uiMSAccessDetected.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.uiMSAccessDetected.Appearance.ForeColor = System.Drawing.Color.Red;
        this.uiMSAccessDetected.Appearance.Options.UseFont = true;
        this.uiMSAccessDetected.Appearance.Options.UseForeColor = true;
        this.uiMSAccessDetected.Appearance.Options.UseTextOptions = true;
        this.uiMSAccessDetected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.uiMSAccessDetected.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.uiMSAccessDetected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.uiMSAccessDetected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.uiMSAccessDetected.Location = new System.Drawing.Point(12, 173);
        this.uiMSAccessDetected.Name = "uiMSAccessDetected";
        this.uiMSAccessDetected.Size = new System.Drawing.Size(453, 31);
        this.uiMSAccessDetected.TabIndex = 15;
        this.uiMSAccessDetected.Text = "Notes: you must have Microsft Access Database Engine 2010 (x64) installed in orde" +
            "r to run import from Operadaxxxx_dburea.accdb";
        this.uiMSAccessDetected.Visible = false;
        // 
        // ImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 472);
        this.Controls.Add(this.uiMSAccessDetected);
        this.Controls.Add(this.lblResult_1);
        this.Controls.Add(this.uiUpdateItemModifiers_String);
        this.Controls.Add(this.uiUpdateItemModifiers_Dietary);
        this.Controls.Add(this.uiUpdateItemDetails);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.lblInfo);
        this.Controls.Add(this.btnStop);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.uiProgress);
        this.Controls.Add(this.btnStart);
        this.Controls.Add(this.labelControl5);
        this.Controls.Add(this.uiMerge);
        this.Controls.Add(this.labelControl3);
        this.Controls.Add(this.btnSource);
        this.Controls.Add(this.uiSrcPath);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ImportItemMenu";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Import Food and Beverage Master File";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportItemMenu_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.uiSrcPath.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiMerge.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiProgress.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemDetails.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemModifiers_String.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uiUpdateItemModifiers_Dietary.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}

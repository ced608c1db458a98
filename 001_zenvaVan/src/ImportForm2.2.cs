/*
 * Copies the rows of one table from a database file the user picks into the main database, one row
 * at a time, on a background thread. Browsing connects to the file and fills the table list.
 * Starting counts and loads every row of the chosen table into memory on the UI thread, locks the
 * controls, then hands the work to RunImport. For each row, RunImport writes several dependent
 * inserts through the shared dataAccess builder, adds errors to logText and pushes progress
 * through Invoke. It then marshals back to AfterProcessDone or AfterProcessFailed, which restore
 * the controls and close the source connection.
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
/// The form keeps all of its run state in fields that the UI thread and the worker thread both read
/// and write. The UI thread writes sourceTable and totalRowCount before the worker starts, and the
/// worker only reads them afterwards.
/// </summary>
public sealed class ImportForm2 : XtraForm
{
    /// <summary>
    /// Used by UpdateProgress to call itself again on the UI thread, with the percentage as the
    /// single argument.
    /// </summary>
    private delegate void ProgressCallback(int value);

    /// <summary>
    /// Signature of the parameterless done and failed handlers that the worker passes to Invoke.
    /// </summary>
    private delegate void VoidCallback();

    /// <summary>
    /// Every insert here is built with Prepare, then Apply for each column, then Execute.
    /// RecordExists replaces this instance with a new one, so later inserts in the same run use
    /// that replacement.
    /// </summary>
    private DataAccess dataAccess;

    private ConfigReader configReader;

    /// <summary>
    /// Supplies the numeric suffix for record keys in the non-activation branch of RunImport.
    /// </summary>
    private AllocationEngine allocationEngine;

    /// <summary>
    /// Called only after a transfer insert has succeeded.
    /// </summary>
    private RecordGateway recordGateway;

    /// <summary>
    /// Connection to the chosen source file. It is swapped whenever a new DatabaseFile connects,
    /// and it is closed and set to null when a run ends.
    /// </summary>
    private OleDbConnection sourceConnection;

    private DatabaseFile databaseFile;

    private string sourceFilePath = string.Empty;

    private Thread workerThread;

    /// <summary>
    /// This value and the next four are read once from configuration in the constructor and copied
    /// unchanged into every activation insert.
    /// </summary>
    private string acquirerBank = string.Empty;

    private string acquirerCard = string.Empty;

    private string programId = string.Empty;

    private string paymentId = string.Empty;

    private string accessCode = string.Empty;

    /// <summary>
    /// Filled by StartProcess and by the worker, and shown by the log viewer. StartProcess clears
    /// it at the start of each run.
    /// </summary>
    private string logText = string.Empty;

    /// <summary>
    /// Appended to the period code to form the transfer type, and stored as that type's
    /// description.
    /// </summary>
    private string transferTypeSuffix = "Language translation not found [id=97b3c4e2a05d1f68]";

    private ImportForm2.VoidCallback processDoneCallback;

    private ImportForm2.VoidCallback processFailedCallback;

    /// <summary>
    /// Set to true just before the worker starts and cleared when it finishes or fails. While it is
    /// true, FormClosing refuses to close the form.
    /// </summary>
    private bool isProcessing;

    /// <summary>
    /// Row count from the COUNT(*) query, used as the divisor for the progress percentage.
    /// </summary>
    private double totalRowCount;

    /// <summary>
    /// Every row of the chosen source table, loaded in full before the worker starts.
    /// </summary>
    private DataTable sourceTable;

    private IContainer components;

    private SimpleButton browseButton;

    private TextEdit filePathEdit;

    private LabelControl filePathLabel;

    private OpenFileDialog openFileDialog;

    private ComboBoxEdit tableComboBox;

    private LabelControl tableLabel;

    private CheckEdit optionCheckEdit;

    private LabelControl optionLabel;

    private SimpleButton startButton;

    private ProgressBarControl progressBar;

    private SimpleButton closeButton;

    private SimpleButton viewLogButton;

    private LabelControl descriptionLabel;

    private LabelControl titleLabel;

    private SimpleButton templateButton;

    private LabelControl warningLabel;

    /// <summary>
    /// InitializeComponent must run first, because AssignFromIni writes to descriptionLabel and
    /// warningLabel, which it creates.
    /// </summary>
    public ImportForm2()
    {
        this.InitializeComponent();
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.configReader = new ConfigReader();
        this.allocationEngine = new AllocationEngine(ConnectionSettings.MainConnectionString);
        this.recordGateway = new RecordGateway(ConnectionSettings.MainConnectionString);
        this.AssignFromIni();
        this.processDoneCallback = new ImportForm2.VoidCallback(this.AfterProcessDone);
        this.processFailedCallback = new ImportForm2.VoidCallback(this.AfterProcessFailed);
        this.isProcessing = false;
    }

    /// <summary>
    /// The warning label is shown only when RuntimeInfo reports a 64-bit process. Otherwise it
    /// keeps the hidden state set by the designer.
    /// </summary>
    private void AssignFromIni()
    {
        this.acquirerBank = this.configReader.Read("banks_edc_acq_bank");
        this.acquirerCard = this.configReader.Read("banks_edc_acq_card");
        this.programId = this.configReader.Read("banks_edc_payment_program_id");
        this.paymentId = this.configReader.Read("banks_edc_payment_payment_id");
        this.accessCode = this.configReader.Read("banks_edc_payment_access_code");
        this.descriptionLabel.Text = "Language translation not found [id=5a93e0d1c6b27f48]";
        if (RuntimeInfo.GetPlatformBits() == 64)
        {
            this.warningLabel.Visible = true;
        }
    }

    private void browseButton_Click(object sender, EventArgs e)
    {
        // FileName is cleared before the dialog opens. If the user cancels, it stays empty, and
        // the current path and table list are left as they were.
        this.openFileDialog.FileName = string.Empty;
        this.openFileDialog.Title = "Select POS Database";
        this.openFileDialog.Multiselect = false;
        this.openFileDialog.Filter = "All Files (*.*)|*.*";
        this.openFileDialog.ShowDialog();
        if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            this.sourceFilePath = this.openFileDialog.FileName.Trim();
            this.filePathEdit.Text = this.sourceFilePath;
            this.LoadSourceTables();
        }
    }

    /// <summary>
    /// When Connect returns anything other than 0, the method returns without a message and the
    /// table list stays as it was. The previous connection is closed only when the new DatabaseFile
    /// returns a different connection object, so a shared connection is never closed under itself.
    /// </summary>
    private void LoadSourceTables()
    {
        this.databaseFile = new DatabaseFile(this.sourceFilePath);
        int num = this.databaseFile.Connect();
        if (num != 0)
        {
            return;
        }
        OleDbConnection newConnection = this.databaseFile.GetConnection();
        if (this.sourceConnection != null && this.sourceConnection != newConnection)
        {
            this.sourceConnection.Close();
        }
        this.sourceConnection = newConnection;
        DataTable schemaTable = this.sourceConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        this.tableComboBox.Properties.Items.Clear();
        foreach (object obj in schemaTable.Rows)
        {
            DataRow dataRow = (DataRow)obj;
            string text = ValueConverter.ToText(dataRow["TABLE_NAME"]);
            // Removes the literal text "TABLE NAME" or "TABLE_NAME" from each schema value before
            // it is listed.
            text = text.Replace("TABLE NAME", string.Empty).Replace("TABLE_NAME", string.Empty);
            this.tableComboBox.Properties.Items.Add(text);
        }
        this.progressBar.Position = 0;
        this.viewLogButton.Visible = false;
    }

    /// <summary>
    /// The same button both starts and stops a run, and its caption decides which. When it starts a
    /// run, it validates the inputs, reconnects with the option checkbox, counts and loads the
    /// table, and only then locks the UI and launches the worker.
    /// </summary>
    private void StartProcess()
    {
        string text = this.tableComboBox.Text.Trim();
        if (this.startButton.Text.Equals("Stop Process"))
        {
            // Stopping aborts the worker and then runs the normal completion path. That path
            // re-enables the controls and shows the success message, even though some rows were
            // not imported.
            DialogResult dialogResult = MessageBox.Show("Language translation not found [id=85389cc22b3f2c87]", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.Yes)
            {
                this.workerThread.Abort();
                this.workerThread = null;
                this.isProcessing = false;
                this.AfterProcessDone();
                return;
            }
            return;
        }
        // The path is checked first, then the file's existence, then the table choice. Each failed
        // check shows a message and returns before any connection is made.
        if (this.sourceFilePath.Equals(string.Empty))
        {
            MessageBox.Show("Language translation not found [id=f093aeaee2e3e97b]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (!File.Exists(this.sourceFilePath))
        {
            MessageBox.Show("Language translation not found [id=fbe1af603c0d8567]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (text.Equals(string.Empty))
        {
            MessageBox.Show("Language translation not found [id=fda4d66ef2ed9c35]", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        this.logText = string.Empty;
        string text2 = string.Empty;
        DataTable dataTable = new DataTable("tbleSource");
        this.databaseFile = null;
        this.databaseFile = new DatabaseFile(this.sourceFilePath);
        // The checkbox value is passed to Connect, so the option takes effect only when a run
        // starts, not when the table list is loaded.
        int num = this.databaseFile.Connect(this.optionCheckEdit.Checked);
        if (num != 0)
        {
            return;
        }
        OleDbConnection runConnection = this.databaseFile.GetConnection();
        if (this.sourceConnection != null && this.sourceConnection != runConnection)
        {
            this.sourceConnection.Close();
        }
        this.sourceConnection = runConnection;
        // The table name comes from the combo box and is wrapped in brackets so that names with
        // spaces still parse.
        text2 = "SELECT Count(*) FROM [" + text + "]";
        OleDbCommand oleDbCommand = new OleDbCommand(text2, this.sourceConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            // A failed count query goes through the failed path straight away, on the UI thread,
            // because no worker has been started yet.
            this.logText = this.logText + "Language translation not found [id=89aad5f621262d64]" + ex.Message + "\n";
            this.isProcessing = false;
            this.AfterProcessFailed();
            return;
        }
        // COUNT(*) returns one row, so this loop assigns totalRowCount once from its first column.
        foreach (object obj in dataTable.Rows)
        {
            DataRow dataRow = (DataRow)obj;
            this.totalRowCount = ValueConverter.ToCount(dataRow[0]);
        }
        this.viewLogButton.Visible = false;
        this.sourceTable = null;
        this.sourceTable = new DataTable("tbleSource");
        text2 = "SELECT * FROM [" + text + "]";
        oleDbCommand = new OleDbCommand(text2, this.sourceConnection);
        try
        {
            OleDbDataReader oleDbDataReader2 = oleDbCommand.ExecuteReader();
            this.sourceTable.Load(oleDbDataReader2);
        }
        catch (Exception ex2)
        {
            this.logText = this.logText + "Language translation not found [id=89aad5f621262d64]" + ex2.Message + "\n";
            this.isProcessing = false;
            this.AfterProcessFailed();
            return;
        }
        // The start button keeps the form's enabled state, so it stays clickable and now acts as
        // the stop button.
        this.startButton.Enabled = base.Enabled;
        this.closeButton.Enabled = false;
        this.browseButton.Enabled = false;
        this.optionCheckEdit.Enabled = false;
        this.tableComboBox.Enabled = false;
        this.startButton.Text = "Stop Process";
        this.isProcessing = true;
        this.workerThread = new Thread(new ThreadStart(this.RunImport));
        this.workerThread.Start();
    }

    /// <summary>
    /// Runs on the worker thread. Any UI work goes through Invoke, either in UpdateProgress or in
    /// the done and failed handlers. num counts rows seen, num4 numbers the transfer records
    /// written in this run, and errorCount counts failed inserts.
    /// </summary>
    private void RunImport()
    {
        double num = 0.0;
        double num2 = this.totalRowCount;
        double num3 = 0.0;
        double errorCount = 0.0;
        long num4 = 0L;
        string text = string.Empty;
        ImportForm2.VoidCallback failedCallback = null;
        ImportForm2.VoidCallback doneCallback = null;
        // Makes sure the transfer type record for the current period exists before any transfer
        // rows point to it. If that fails, the run goes on and only the reason is logged.
        this.EnsureTransferType(ref text);
        if (!text.Trim().Equals(string.Empty))
        {
            this.logText = this.logText + "Recover language type not found [id=a051126134ebdb73]" + text + "\n";
        }
        foreach (object obj in this.sourceTable.Rows)
        {
            DataRow dataRow = (DataRow)obj;
            num += 1.0;
            // Under a trial license, the row that would go past RecordLimit stops the loop, and
            // the run finishes through the normal done path. With a limit of 50, rows 1 to 50 are
            // imported and row 51 shows the message.
            if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.Trial && num > ComponentInfo.RecordLimit)
            {
                MessageBox.Show("Time based limitation prevents the use of more software functionality.Please contact us to get your limitations updated.", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            try
            {
                // Percentage of rows reached. For example, row 3 of 12 gives 3 / 12 * 100 = 25.
                num3 = num / num2 * 100.0;
            }
            catch (Exception)
            {
                num3 = 1.0;
            }
            this.UpdateProgress(Convert.ToInt32(num3));
            string text2 = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            string text6 = string.Empty;
            string text7 = string.Empty;
            string text8 = string.Empty;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            string text9 = string.Empty;
            string text10 = string.Empty;
            string text11 = string.Empty;
            string text12 = string.Empty;
            string text13 = string.Empty;
            string text14 = string.Empty;
            bool flag = false;
            // Columns are read by position, 0 through 17, so the source table must have at least
            // 18 columns in this order. If a read fails, the code is logged and the whole run ends
            // through the failed path, leaving the rows after it unprocessed.
            try
            {
                text2 = ValueConverter.ToText(dataRow[6]).Trim();
                text3 = ValueConverter.ToText(dataRow[0]).Trim();
                text4 = ValueConverter.ToText(dataRow[1]).Trim();
                text5 = ValueConverter.ToText(dataRow[2]).Trim();
                text6 = ValueConverter.ToText(dataRow[3]).Trim();
                text7 = ValueConverter.ToText(dataRow[4]).Trim();
                text8 = ValueConverter.ToText(dataRow[5]).Trim();
                num5 = ValueConverter.ToDouble(dataRow[7]);
                num6 = ValueConverter.ToDouble(dataRow[8]);
                num7 = ValueConverter.ToDouble(dataRow[9]);
                num8 = ValueConverter.ToDouble(dataRow[10]);
                num9 = ValueConverter.ToDouble(dataRow[11]);
                text9 = ValueConverter.ToText(dataRow[12]);
                text10 = ValueConverter.ToText(dataRow[13]);
                text11 = ValueConverter.ToText(dataRow[14]);
                text13 = ValueConverter.ToText(dataRow[15]);
                text12 = ValueConverter.ToText(dataRow[16]);
                text14 = ValueConverter.ToText(dataRow[17]);
                // An empty pay type falls back to the store code. Otherwise SavePayType registers
                // it and returns at most its first 3 characters, which are then used as the pay
                // method code.
                if (text13.Trim().Equals(string.Empty))
                {
                    text13 = AppSettings.StoreCode;
                }
                else
                {
                    text13 = this.SavePayType(text13);
                }
            }
            catch (Exception ex)
            {
                this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex.Message + "\n";
                if (base.InvokeRequired)
                {
                    if (failedCallback == null)
                    {
                        failedCallback = new ImportForm2.VoidCallback(this.OnImportFailed);
                    }
                    base.Invoke(failedCallback);
                }
                return;
            }
            string text15 = "IN";
            string text16 = "(None)";
            // An empty status keeps "(None)". REV, CANCEL or the third listed value mark the row
            // as a reversal and force column 13 to "IN". Any other status also keeps "(None)".
            switch (text9)
            {
                case "":
                    text16 = "(None)";
                    break;
                case "REV":
                case "CANCEL":
                case "Language translation not found [id=e41f8b6d209a7c35]":
                    text16 = "REVERSE";
                    text10 = "IN";
                    break;
            }
            // The type in column 6 picks the branch. "ACTIVATE" writes a main record and its
            // follow-ups. Any other value writes only the two detail records and a transfer, and
            // only when no matching record already exists.
            if (text2.Equals("ACTIVATE"))
            {
                if (!text3.Equals(string.Empty))
                {
                    this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=22e6bf373a66e2c0]");
                    this.dataAccess.Apply("SYSCODE", text3);
                    this.dataAccess.Apply("NAME_3", text5);
                    // The helper calls register each lookup value in its own table before
                    // returning the possibly shortened text that is stored here.
                    this.dataAccess.Apply("CUSTCODE", this.SaveCustomerCode(text6));
                    this.dataAccess.Apply("REF1", this.SaveReference1(text8));
                    this.dataAccess.Apply("REF2", this.SaveReference2(text7));
                    this.dataAccess.Apply("UPDATED_BY", AppSettings.UserId);
                    this.dataAccess.Apply("STATUS", text9);
                    this.dataAccess.Apply("COUNTABLE", text10);
                    this.dataAccess.Apply("DOCKTAB", text15);
                    this.dataAccess.Apply("MEM_VALUE", num9);
                    this.dataAccess.Apply("OPERATINGSYSTEM", text16);
                    this.dataAccess.Apply("NAME_1", text11);
                    this.dataAccess.Apply("PBANKCODE", text14);
                    // The in-house card column is set only when column 16 has text. Otherwise the
                    // column is left out of the insert.
                    if (!text12.Trim().Equals(string.Empty))
                    {
                        this.dataAccess.Apply("INHOUSECARDCODE", this.SaveInHouseCard(text12));
                    }
                    this.dataAccess.Apply("ECREDIT", num6);
                    this.dataAccess.Apply("TRANS_TYPE_ECR_PAY", num7);
                    this.dataAccess.Apply("LBANKCODE", "(None)");
                    this.dataAccess.Apply("ACTURL", text13);
                    this.dataAccess.Apply("EDC_ACQ_BANK", this.acquirerBank);
                    this.dataAccess.Apply("EDC_ACQ_CARD", this.acquirerCard);
                    this.dataAccess.Apply("EDC_PROGRAM_ID", this.programId);
                    this.dataAccess.Apply("EDC_PAYMENT_ID", this.paymentId);
                    this.dataAccess.Apply("EDC_ACCESS_CODE", this.accessCode);
                    // flag is true only when the main insert succeeded. Every follow-up insert for
                    // this row depends on it, so a rejected row leaves no child records.
                    try
                    {
                        this.dataAccess.Execute();
                        flag = true;
                    }
                    catch (CommandException ex2)
                    {
                        this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex2.Message + "\n";
                        errorCount += 1.0;
                        flag = false;
                    }
                    if (flag)
                    {
                        // The extra ACTIVATE detail record is written only for rows that are not
                        // reversals. Its key joins the store code, the row code, the current tick
                        // count and "-STD", for example S01-C100-<ticks>-STD.
                        if (text16.Equals("(None)"))
                        {
                            string text18 = string.Empty;
                            text18 = AppSettings.StoreCode + "-" + text3 + "-" + DateTime.Now.Ticks.ToString() + "-STD";
                            this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=a28a246bc7ace04e]");
                            this.dataAccess.Apply("SYSBIN", text18);
                            this.dataAccess.Apply("SYSCODE", text3);
                            this.dataAccess.Apply("REF2", this.SaveReference2(text7));
                            this.dataAccess.Apply("PAGENO", 1);
                            if (!text4.Trim().Equals(string.Empty))
                            {
                                this.dataAccess.Apply("NAME2", text4);
                            }
                            this.dataAccess.Apply("ECREDIT", num6);
                            this.dataAccess.Apply("STATUS", "ACTIVATE");
                            this.dataAccess.Apply("TICKS", DateTime.Now);
                            try
                            {
                                this.dataAccess.Execute();
                            }
                            catch (CommandException ex3)
                            {
                                this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex3.Message + "\n";
                                errorCount += 1.0;
                            }
                        }
                        // This second detail record is written for every successful main insert,
                        // reversal or not.
                        string text19 = string.Empty;
                        text19 = AppSettings.StoreCode + "-" + text3 + "-" + DateTime.Now.Ticks.ToString() + "-STD";
                        this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=7eae055b27141019]");
                        this.dataAccess.Apply("SYSBIN", text19);
                        this.dataAccess.Apply("SYSCODE", text3);
                        this.dataAccess.Apply("SYSTYPE", "(None)");
                        this.dataAccess.Apply("REF2", this.SaveReference2(text7));
                        this.dataAccess.Apply("ROW", num7);
                        this.dataAccess.Apply("TICKS", DateTime.Now);
                        try
                        {
                            this.dataAccess.Execute();
                        }
                        catch (CommandException ex4)
                        {
                            this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex4.Message + "\n";
                            errorCount += 1.0;
                        }
                    }
                    // A transfer is written only when the amount in column 10 is above zero. The
                    // per-run counter goes into the key and into TRFNO, so the first transfer of a
                    // run is number 1.
                    if (flag && num8 > 0.0)
                    {
                        num4 += 1L;
                        string text20 = string.Empty;
                        text20 = this.GetTransferType();
                        string text21 = string.Empty;
                        text21 = this.GetTransferType() + "-" + DateTime.Now.Ticks.ToString() + "-" + num4.ToString();
                        this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=e0cc7e034d13acc1]");
                        this.dataAccess.Apply("TRFTYPEBIN", text21);
                        this.dataAccess.Apply("TRFNO", num4);
                        this.dataAccess.Apply("TRFTYPE", text20);
                        this.dataAccess.Apply("CUSTCODE", text3);
                        this.dataAccess.Apply("MOPCODE", text13);
                        this.dataAccess.Apply("AMOUNT", num8);
                        this.dataAccess.Apply("POSTED", 0);
                        this.dataAccess.Apply("PLUCODE", text7);
                        // The first unnamed column gets column 8 and the second gets column 8
                        // times the amount. For example, 2.5 and 4 give 10.
                        this.dataAccess.Apply("Language translation not found [id=3f9a1c07d52e8b64]", num6);
                        this.dataAccess.Apply("Language translation not found [id=8d04e6b2c17a59f3]", num6 * num8);
                        this.dataAccess.Apply("TDATE", DateTime.Now);
                        try
                        {
                            this.dataAccess.Execute();
                            // The status check runs only if the transfer insert did not throw. A
                            // failed transfer is logged but not added to errorCount.
                            this.recordGateway.CheckStatusFlag(text3, text13, text7, num8, text9);
                        }
                        catch (CommandException ex5)
                        {
                            this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nTrf No : " + num4.ToString() + "\nRef : " + text5 + "\n\nError [Message]" + ex5.Message + "\n";
                        }
                    }
                }
            }
            else if (!text3.Equals(string.Empty) && !this.RecordExists(text3, text7))
            {
                // NextNumber supplies a number for the key suffix. Here PAGENO comes from column 7
                // and the status is fixed as "BNK".
                int num11 = this.allocationEngine.NextNumber("Language translation not found [id=a28a246bc7ace04e]", "SYSCODE", text3);
                string text22 = string.Empty;
                text22 = AppSettings.StoreCode + "-" + text3 + "-" + DateTime.Now.Ticks.ToString() + "-" + num11.ToString();
                this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=a28a246bc7ace04e]");
                this.dataAccess.Apply("SYSBIN", text22);
                this.dataAccess.Apply("SYSCODE", text3);
                this.dataAccess.Apply("REF2", this.SaveReference2(text7));
                this.dataAccess.Apply("PAGENO", num5);
                if (!text4.Trim().Equals(string.Empty))
                {
                    this.dataAccess.Apply("NAME2", text4);
                }
                this.dataAccess.Apply("ECREDIT", num6);
                this.dataAccess.Apply("STATUS", "BNK");
                this.dataAccess.Apply("TICKS", DateTime.Now);
                try
                {
                    this.dataAccess.Execute();
                }
                catch (CommandException ex6)
                {
                    this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex6.Message + "\n";
                    errorCount += 1.0;
                }
                // A second number is drawn, this time for the other detail table, before its key
                // is built.
                num11 = this.allocationEngine.NextNumber("Language translation not found [id=7eae055b27141019]", "SYSCODE", text3);
                string text23 = string.Empty;
                text23 = AppSettings.StoreCode + "-" + text3 + "-" + DateTime.Now.Ticks.ToString() + "-" + num11.ToString();
                this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=7eae055b27141019]");
                this.dataAccess.Apply("SYSBIN", text23);
                this.dataAccess.Apply("SYSCODE", text3);
                this.dataAccess.Apply("SYSTYPE", "(None)");
                this.dataAccess.Apply("REF2", this.SaveReference2(text7));
                this.dataAccess.Apply("ROW", num7);
                this.dataAccess.Apply("TICKS", DateTime.Now);
                try
                {
                    this.dataAccess.Execute();
                }
                catch (CommandException ex7)
                {
                    this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nWith error [Message]" + ex7.Message + "\n";
                    errorCount += 1.0;
                }
                // The same transfer rules apply as in the activation branch, except that nothing
                // has to succeed first.
                if (num8 > 0.0)
                {
                    num4 += 1L;
                    string text24 = this.GetTransferType();
                    string text25 = string.Empty;
                    text25 = this.GetTransferType() + "-" + DateTime.Now.Ticks.ToString() + "-" + num4.ToString();
                    this.dataAccess.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=e0cc7e034d13acc1]");
                    this.dataAccess.Apply("TRFTYPEBIN", text25);
                    this.dataAccess.Apply("TRFNO", num4);
                    this.dataAccess.Apply("TRFTYPE", text24);
                    this.dataAccess.Apply("CUSTCODE", text3);
                    this.dataAccess.Apply("MOPCODE", text13);
                    this.dataAccess.Apply("AMOUNT", num8);
                    this.dataAccess.Apply("POSTED", 0);
                    this.dataAccess.Apply("PLUCODE", text7);
                    this.dataAccess.Apply("Language translation not found [id=3f9a1c07d52e8b64]", num6);
                    this.dataAccess.Apply("Language translation not found [id=8d04e6b2c17a59f3]", num6 * num8);
                    this.dataAccess.Apply("TDATE", DateTime.Now);
                    try
                    {
                        this.dataAccess.Execute();
                        this.recordGateway.CheckStatusFlag(text3, text13, text7, num8, text9);
                    }
                    catch (CommandException ex8)
                    {
                        this.logText = this.logText + "Language translation not found [id=44bba753e3615d72]" + text3 + "\nTrf No : " + num4.ToString() + "\nRef : " + text5 + "\n\nError [Message]" + ex8.Message + "\n";
                    }
                }
            }
        }
        // An empty log is replaced with a fixed message so that the viewer always has text to
        // show.
        if (this.logText.Trim().Equals(string.Empty))
        {
            this.logText = "Language translation not found [id=f14463e47f113f43]";
        }
        // Cleared before the completion handler is invoked, so the form can be closed as soon as
        // the controls come back.
        this.isProcessing = false;
        // On the worker, InvokeRequired is true, so AfterProcessDone runs on the UI thread through
        // OnImportDone.
        if (base.InvokeRequired)
        {
            if (doneCallback == null)
            {
                doneCallback = new ImportForm2.VoidCallback(this.OnImportDone);
            }
            base.Invoke(doneCallback);
        }
    }

    /// <summary>
    /// When called from the worker, the method calls itself again on the UI thread with the value
    /// boxed in an array. Invoke blocks the worker until the bar is updated and the form has
    /// repainted.
    /// </summary>
    private void UpdateProgress(int value)
    {
        if (this.progressBar.InvokeRequired)
        {
            ImportForm2.ProgressCallback callback = new ImportForm2.ProgressCallback(this.UpdateProgress);
            ImportForm2.ProgressCallback callback2 = callback;
            object[] array = new object[1];
            array[0] = value;
            base.Invoke(callback2, array);
            return;
        }
        this.progressBar.Position = value;
        this.Refresh();
    }

    /// <summary>
    /// Restores every control locked by StartProcess and shows the log button. Any exception from
    /// closing the connection is swallowed, including the one thrown when no connection is held. A
    /// license check then runs before the success message.
    /// </summary>
    private void AfterProcessDone()
    {
        this.startButton.Enabled = true;
        this.closeButton.Enabled = true;
        this.browseButton.Enabled = true;
        this.viewLogButton.Visible = true;
        this.startButton.Text = "Start Process";
        this.progressBar.Position = 0;
        this.optionCheckEdit.Enabled = true;
        this.tableComboBox.Enabled = true;
        try
        {
            this.sourceConnection.Close();
            this.sourceConnection = null;
        }
        catch (Exception)
        {
        }
        LicenseChecker licenseChecker = new LicenseChecker(ConnectionSettings.MainConnectionString.GetLicenseKey());
        licenseChecker.Check();
        licenseChecker = null;
        MessageBox.Show(this, "Operation Successfully Done", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Does the same reset as AfterProcessDone and also clears isProcessing, because StartProcess
    /// can call it before the worker exists. It skips the license check and points the user to the
    /// log.
    /// </summary>
    private void AfterProcessFailed()
    {
        this.startButton.Enabled = true;
        this.closeButton.Enabled = true;
        this.browseButton.Enabled = true;
        this.viewLogButton.Visible = true;
        this.startButton.Text = "Start Process";
        this.progressBar.Position = 0;
        this.optionCheckEdit.Enabled = true;
        this.tableComboBox.Enabled = true;
        this.isProcessing = false;
        try
        {
            this.sourceConnection.Close();
            this.sourceConnection = null;
        }
        catch (Exception)
        {
        }
        MessageBox.Show(this, "Operation Process Terminated abnormally, Please check the log report", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// A period year YYYY and month 7 give "YYYY-07-" followed by the suffix. The same value is
    /// used as the key of BS_VAT and as the type of every transfer record.
    /// </summary>
    private string GetTransferType()
    {
        string text = string.Empty;
        text = this.GetPeriodCode() + "-" + this.transferTypeSuffix;
        return text;
    }

    private string GetPeriodCode()
    {
        // The month is padded to two digits, so 7 becomes "07".
        string empty = string.Concat(AppSettings.PeriodYear, "-", AppSettings.PeriodMonth.ToString("00"));
        return empty;
    }

    private DateTime GetPeriodStart()
    {
        // The first day of the configured period month. DateTime throws if the month is outside 1
        // to 12.
        DateTime dateTime = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        return dateTime;
    }

    /// <summary>
    /// Creates the BS_VAT record for the current transfer type unless the lookup returns 1, which
    /// is taken to mean it already exists. result comes back empty on success or when the record
    /// exists, and holds an error description if the insert throws.
    /// </summary>
    private void EnsureTransferType(ref string result)
    {
        string text = string.Empty;
        string text2 = this.GetTransferType();
        DateTime date = this.GetPeriodStart();
        int num = this.dataAccess.Prepare("BS_VAT", "TRFTYPE", text2);
        if (num == 1)
        {
            result = text;
            return;
        }
        this.dataAccess.Prepare(DataAccess.CallKind.Insert, "BS_VAT");
        this.dataAccess.Apply("TRFTYPE", text2);
        this.dataAccess.Apply("SYSCODE", AppSettings.StoreCode);
        this.dataAccess.Apply("UPDATED_BY", AppSettings.UserId);
        // Both date columns get the first day of the period.
        this.dataAccess.Apply("VAT", 1);
        this.dataAccess.Apply("VATRATE", date);
        this.dataAccess.Apply("VATRATE2", date);
        this.dataAccess.Apply("DESC", this.transferTypeSuffix);
        this.dataAccess.Apply("FILTERID", PermissionChecker.BranchId);
        this.dataAccess.Apply("TDATE", DateTime.Now);
        this.dataAccess.Apply("REMARK", this.configReader.Read("userId"));
        try
        {
            num = -1;
            num = this.dataAccess.Execute();
        }
        catch (CommandException ex)
        {
            text = "Trf Type not updated.[Trf BIN]:" + text2 + "\n[Details]:" + ex.Message + "\n";
        }
        result = text;
    }

    /// <summary>
    /// Cuts the pay type to 3 characters, so "VISA1" becomes "VIS", and tries to insert that code.
    /// Only when the insert succeeds are the acquirer and card tables rewritten, using the full
    /// value rather than the shortened one. Any exception, such as one from a code that already
    /// exists, skips those steps without a message.
    /// </summary>
    private string SavePayType(string payType)
    {
        string text = payType;
        if (text.Length > 3)
        {
            text = payType.Substring(0, 3);
        }
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        access.Prepare(DataAccess.CallKind.Insert, "paytype");
        access.Apply("PAYTYPE_CODE", text);
        access.Apply("UPDATED_BY", "AUTOBOT");
        try
        {
            access.Execute();
            this.SaveAcquirer(payType);
            this.SaveCardType(payType);
        }
        catch (Exception)
        {
        }
        access = null;
        return text;
    }

    /// <summary>
    /// Deletes every acquirer row and then inserts only the given bank, so afterwards the table
    /// holds just that one row. If the delete fails, a message is shown and the insert is not
    /// attempted.
    /// </summary>
    private void SaveAcquirer(string bank)
    {
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        string empty = string.Empty;
        empty = "DELETE FROM acquirer";
        access.Prepare(empty);
        access.Prepare("ACQ_BANK", bank);
        try
        {
            access.Apply();
        }
        catch (Exception ex)
        {
            MessageBox.Show("Language translation not found [id=ea5a0e3be1dd0a54]" + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        empty = "INSERT INTO acquirer (`ACQ_BANK`,`UPDATED_BY`) VALUES (@ACQ_BANK,'AUTOBOT')";
        access.Prepare(empty);
        access.Prepare("ACQ_BANK", bank);
        try
        {
            access.ExecuteInsert();
        }
        catch (Exception ex2)
        {
            MessageBox.Show("Language translation not found [id=ee153b0f5b094055]" + ex2.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Works the same way as SaveAcquirer on the card type table, storing the value in
    /// ACQUIRER_BIN.
    /// </summary>
    private void SaveCardType(string acquirer)
    {
        string empty = string.Empty;
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        empty = "DELETE FROM cardtype";
        access.Prepare(empty);
        access.Prepare("ACQ_BANK", acquirer);
        try
        {
            access.Apply();
        }
        catch (Exception ex)
        {
            MessageBox.Show("Language translation not found [id=db3fff342e6e3f11]" + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        empty = "INSERT INTO cardtype (`ACQUIRER_BIN`,`UPDATED_BY`) VALUES (@ACQ_BANK,'AUTOBOT')";
        access.Prepare(empty);
        access.Prepare("ACQ_BANK", acquirer);
        try
        {
            access.ExecuteInsert();
        }
        catch (Exception ex2)
        {
            MessageBox.Show("Language translation not found [id=f8b1e3153e1d3cf9]" + ex2.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Values longer than 20 characters are cut to their first 19, so 25 characters become 19 while
    /// exactly 20 are kept. The insert writes the same text to both columns. Its errors are
    /// ignored, so a value that is already present still returns normally.
    /// </summary>
    private string SaveCustomerCode(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        access.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=a245035177edcafc]");
        access.Apply("CUSTCODE", text);
        access.Apply("CUSTCODEBIN", text);
        try
        {
            access.Execute();
        }
        catch (Exception)
        {
        }
        access = null;
        return text;
    }

    /// <summary>
    /// Values longer than 40 characters are cut to their first 39. Insert errors are ignored, and
    /// the shortened text is returned.
    /// </summary>
    private string SaveReference1(string value)
    {
        string text = value;
        if (value.Length > 40)
        {
            text = value.Substring(0, 39);
        }
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        access.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=fa13039976e37656]");
        access.Apply("REF1", text);
        access.Apply("REF1BIN", text);
        try
        {
            access.Execute();
        }
        catch (Exception)
        {
        }
        access = null;
        return text;
    }

    /// <summary>
    /// Values longer than 20 characters are cut to their first 19. RunImport calls this several
    /// times per row, so after the first call the inserts for the same value may fail, and those
    /// failures are swallowed.
    /// </summary>
    private string SaveReference2(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        access.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=c8ead3f3712fd6f2]");
        access.Apply("REF2", text);
        access.Apply("REF2BIN", text);
        try
        {
            access.Execute();
        }
        catch (Exception)
        {
        }
        access = null;
        return text;
    }

    /// <summary>
    /// The shortened value is stored as SUPERVISORID and the full original value as PASS. Insert
    /// errors are ignored.
    /// </summary>
    private string SaveInHouseCard(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        DataAccess access = new DataAccess(ConnectionSettings.MainConnectionString);
        access.Prepare(DataAccess.CallKind.Insert, "Language translation not found [id=9c4667182ec01421]");
        access.Apply("SUPERVISORID", text);
        access.Apply("STATUS", "Language translation not found [id=2f98bfedc0c5e049]");
        access.Apply("PASS", value);
        access.Apply("UPDATED_BY", AppSettings.UserId);
        try
        {
            access.Execute();
        }
        catch (Exception)
        {
        }
        access = null;
        return text;
    }

    /// <summary>
    /// Returns true only when the count query succeeds and reports at least one row matching both
    /// the code and the reference. A nonzero result from Prepare means the query failed, and the
    /// method then returns false, so the caller goes on to insert.
    /// </summary>
    private bool RecordExists(string code, string reference)
    {
        DataTable dataTable;
        string text = "SELECT COUNT(*) FROM BS_STF WHERE SYSCODE=@SYSCODE AND PAGENO=@PAGENO";
        bool flag = false;
        // Assigning a new instance to the field means the inserts that follow this call in
        // RunImport run on it, not on the one made in the constructor.
        this.dataAccess = new DataAccess(ConnectionSettings.MainConnectionString);
        this.dataAccess.Prepare(text);
        this.dataAccess.Prepare("SYSCODE", code);
        this.dataAccess.Prepare("PAGENO", reference);
        dataTable = null;
        int num = this.dataAccess.Prepare("BS_STF", ref dataTable);
        if (num > 0)
        {
            return flag;
        }
        if (dataTable.Rows.Count > 0 && ValueConverter.ToCount(dataTable.Rows[0][0]) > 0)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        return flag;
    }

    private void startButton_Click(object sender, EventArgs e)
    {
        this.StartProcess();
    }

    /// <summary>
    /// Blocks closing while a run is active, including through the window's close box, since the
    /// close button itself is disabled during a run.
    /// </summary>
    private void ImportForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.isProcessing)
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
        // Shows the accumulated log in a modal window and disposes the window when it is closed.
        using (MessageForm messageForm = new MessageForm("Log Content.", this.logText))
        {
            messageForm.ShowDialog();
        }
    }

    private void templateButton_Click(object sender, EventArgs e)
    {
        // The file path is built by appending a fixed relative name directly to the startup
        // folder.
        string text = Application.StartupPath + "Language translation not found [id=20b06de556045098]";
        ValueConverter.OpenFile(text);
    }

    /// <summary>
    /// Disposes the designer components when the form is disposed.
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
    /// Lays out and wires the form's controls. The path box is read-only and the table combo does
    /// not accept typed text, so the file can only be picked through Browse and the table only from
    /// the loaded list. The log button and the platform warning start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm2));
        this.filePathEdit = new TextEdit();
        this.filePathLabel = new LabelControl();
        this.openFileDialog = new OpenFileDialog();
        this.tableComboBox = new ComboBoxEdit();
        this.tableLabel = new LabelControl();
        this.optionCheckEdit = new CheckEdit();
        this.optionLabel = new LabelControl();
        this.progressBar = new ProgressBarControl();
        this.viewLogButton = new SimpleButton();
        this.closeButton = new SimpleButton();
        this.startButton = new SimpleButton();
        this.browseButton = new SimpleButton();
        this.descriptionLabel = new LabelControl();
        this.titleLabel = new LabelControl();
        this.templateButton = new SimpleButton();
        this.warningLabel = new LabelControl();
        this.filePathEdit.Properties.BeginInit();
        this.tableComboBox.Properties.BeginInit();
        this.optionCheckEdit.Properties.BeginInit();
        this.progressBar.Properties.BeginInit();
        this.SuspendLayout();
        this.filePathEdit.Location = new Point(100, 252);
        this.filePathEdit.Name = "filePathEdit";
        this.filePathEdit.Properties.ReadOnly = true;
        this.filePathEdit.Size = new Size(244, 20);
        this.filePathEdit.TabIndex = 9;
        this.filePathLabel.Appearance.Options.UseTextOptions = true;
        this.filePathLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.filePathLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.filePathLabel.Location = new Point(12, 255);
        this.filePathLabel.Name = "filePathLabel";
        this.filePathLabel.Size = new Size(85, 13);
        this.filePathLabel.TabIndex = 21;
        this.filePathLabel.Text = "Language translation not found [id=9889635bfc4812ac]";
        this.tableComboBox.Location = new Point(100, 278);
        this.tableComboBox.Name = "tableComboBox";
        this.tableComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.tableComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.tableComboBox.Size = new Size(156, 20);
        this.tableComboBox.TabIndex = 22;
        this.tableLabel.Appearance.Options.UseTextOptions = true;
        this.tableLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.tableLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.tableLabel.Location = new Point(12, 281);
        this.tableLabel.Name = "tableLabel";
        this.tableLabel.Size = new Size(85, 13);
        this.tableLabel.TabIndex = 23;
        this.tableLabel.Text = "Language translation not found [id=2c44b18d07bc2b47]";
        this.optionCheckEdit.Location = new Point(98, 304);
        this.optionCheckEdit.Name = "optionCheckEdit";
        this.optionCheckEdit.Properties.Caption = "";
        this.optionCheckEdit.Size = new Size(56, 19);
        this.optionCheckEdit.TabIndex = 24;
        this.optionLabel.Appearance.Options.UseTextOptions = true;
        this.optionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.optionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.optionLabel.Location = new Point(12, 307);
        this.optionLabel.Name = "optionLabel";
        this.optionLabel.Size = new Size(85, 13);
        this.optionLabel.TabIndex = 25;
        this.optionLabel.Text = "Language translation not found [id=846fa9cbe2bbfbb5]";
        this.progressBar.Location = new Point(47, 339);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new Size(381, 18);
        this.progressBar.TabIndex = 28;
        this.viewLogButton.Image = ImageResources.GetImage089();
        this.viewLogButton.Location = new Point(247, 425);
        this.viewLogButton.Name = "viewLogButton";
        this.viewLogButton.Size = new Size(127, 25);
        this.viewLogButton.TabIndex = 30;
        this.viewLogButton.Text = "Language translation not found [id=ebf102236b26e835]";
        this.viewLogButton.Visible = false;
        this.viewLogButton.Click += new EventHandler(this.viewLogButton_Click);
        this.closeButton.Image = (Image)resources.GetObject("Language translation not found [id=4b1c602e28207963]");
        this.closeButton.Location = new Point(380, 425);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new Size(84, 25);
        this.closeButton.TabIndex = 29;
        this.closeButton.Text = "Language translation not found [id=f85b367a2ccb888c]";
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        this.startButton.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
        this.startButton.Appearance.Options.UseFont = true;
        this.startButton.Image = ImageResources.GetImage143();
        this.startButton.Location = new Point(190, 375);
        this.startButton.Name = "startButton";
        this.startButton.Size = new Size(95, 32);
        this.startButton.TabIndex = 26;
        this.startButton.Text = "Start Process";
        this.startButton.Click += new EventHandler(this.startButton_Click);
        this.browseButton.Image = ImageResources.GetImage065();
        this.browseButton.Location = new Point(350, 250);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new Size(78, 24);
        this.browseButton.TabIndex = 10;
        this.browseButton.Text = "Language translation not found [id=0eebee18a52e8231]";
        this.browseButton.Click += new EventHandler(this.browseButton_Click);
        this.descriptionLabel.Appearance.Font = new Font("Microsoft Sans Serif", 9f);
        this.descriptionLabel.Appearance.Options.UseFont = true;
        this.descriptionLabel.Appearance.Options.UseTextOptions = true;
        this.descriptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.descriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new Point(12, 30);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Size = new Size(453, 171);
        this.descriptionLabel.TabIndex = 32;
        this.descriptionLabel.Text = "Language translation not found [id=0c7d25e9b4a1f386]";
        this.titleLabel.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
        this.titleLabel.Appearance.Options.UseFont = true;
        this.titleLabel.Appearance.Options.UseTextOptions = true;
        this.titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.titleLabel.Location = new Point(12, 5);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new Size(137, 19);
        this.titleLabel.TabIndex = 31;
        this.titleLabel.Text = "Language translation not found [id=70e3212aab3464f6]";
        this.templateButton.Appearance.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        this.templateButton.Appearance.Options.UseFont = true;
        this.templateButton.Image = ImageResources.GetImage089();
        this.templateButton.Location = new Point(13, 425);
        this.templateButton.Name = "templateButton";
        this.templateButton.Size = new Size(127, 25);
        this.templateButton.TabIndex = 33;
        this.templateButton.Text = "Language translation not found [id=6ba8c0e0d4ddc0f6]";
        this.templateButton.Click += new EventHandler(this.templateButton_Click);
        this.warningLabel.Appearance.Font = new Font("Microsoft Sans Serif", 9f);
        this.warningLabel.Appearance.ForeColor = Color.Red;
        this.warningLabel.Appearance.Options.UseFont = true;
        this.warningLabel.Appearance.Options.UseForeColor = true;
        this.warningLabel.Appearance.Options.UseTextOptions = true;
        this.warningLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.warningLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.warningLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.warningLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.warningLabel.Location = new Point(12, 211);
        this.warningLabel.Name = "warningLabel";
        this.warningLabel.Size = new Size(453, 31);
        this.warningLabel.TabIndex = 34;
        this.warningLabel.Text = "Language translation not found [id=cd68f48d23a003de]";
        this.warningLabel.Visible = false;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(477, 460);
        base.Controls.Add(this.warningLabel);
        base.Controls.Add(this.templateButton);
        base.Controls.Add(this.descriptionLabel);
        base.Controls.Add(this.titleLabel);
        base.Controls.Add(this.viewLogButton);
        base.Controls.Add(this.closeButton);
        base.Controls.Add(this.progressBar);
        base.Controls.Add(this.startButton);
        base.Controls.Add(this.optionLabel);
        base.Controls.Add(this.optionCheckEdit);
        base.Controls.Add(this.tableLabel);
        base.Controls.Add(this.tableComboBox);
        base.Controls.Add(this.filePathLabel);
        base.Controls.Add(this.browseButton);
        base.Controls.Add(this.filePathEdit);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject("Language translation not found [id=91b69420d4bf1149]");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "Language translation not found [id=da76aec1572d35ab]";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Language translation not found [id=106bc96864c763b9]";
        base.FormClosing += this.ImportForm2_FormClosing;
        this.filePathEdit.Properties.EndInit();
        this.tableComboBox.Properties.EndInit();
        this.optionCheckEdit.Properties.EndInit();
        this.progressBar.Properties.EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// The worker passes this method to Invoke when reading a row fails, so the failure handling
    /// runs on the UI thread.
    /// </summary>
    private void OnImportFailed()
    {
        this.AfterProcessFailed();
    }

    /// <summary>
    /// The worker passes this method to Invoke after its loop ends, so the completion handling runs
    /// on the UI thread.
    /// </summary>
    private void OnImportDone()
    {
        this.AfterProcessDone();
    }
}

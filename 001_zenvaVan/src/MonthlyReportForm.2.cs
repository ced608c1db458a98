/*
 * Runs one of two long database batch jobs from a DevExpress dialog. One is a month closing for
 * the month and year picked in the form; the other is a job for the current calendar month.
 * ProcessButton_Click checks the inputs, asks for confirmation, locks the buttons and starts
 * RunMonthClosing or RunCurrentPeriodProcess on a new thread. Each job starts with RunBackup and
 * then drives the shared dataAccess field through a fixed series of steps, most of them wrapped so
 * that a failure is counted and logged while the later steps still run. Progress reaches
 * statusLabel through SetStatus, and at the end the job stores its log in processLog and invokes
 * OnProcessFinished on the UI thread; isProcessing keeps the form from closing in between.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using qc = ValueConverter;

/// <summary>
/// The designer part (InitializeComponent) and the job logic share the same instance fields, so the
/// worker threads read form controls and the dataAccess field directly.
/// </summary>
public sealed class MonthlyReportForm : DevExpress.XtraEditors.XtraForm {
    //================================================================
    private DataAccess dataAccess;                                  //
    /// <summary>
    /// Set to the thread started by ProcessButton_Click; FormClosing clears the reference once no
    /// job is running.
    /// </summary>
    private Thread workerThread;                                    //
    /// <summary>
    /// Created once in the constructor and pointing at OnProcessFinished; both jobs pass it to
    /// Invoke so the finishing UI work runs on the thread that owns the form.
    /// </summary>
    private ActionHandler finishHandler;                            //
    /// <summary>
    /// Supplies the instance kab lookups: one value for the period header and the three account
    /// values read in RunMonthClosing.
    /// </summary>
    private ConfigReader configReader;                              //
    /// <summary>
    /// Used only by RunMonthClosing, which calls CheckStatusFlag after each detail line whose
    /// insert call returned without an exception.
    /// </summary>
    private RecordGateway recordGateway;                            //
    /// <summary>
    /// True from the moment a job thread is about to start until OnProcessFinished runs;
    /// FormClosing cancels every close request while it is set, and each early return in
    /// ProcessButton_Click sets it back to false.
    /// </summary>
    private bool isProcessing;                                      //
    /// <summary>
    /// Filled by the worker just before it invokes finishHandler and read by LogButton_Click; the
    /// log button only becomes visible in OnProcessFinished, so the text shown is that of the
    /// finished run.
    /// </summary>
    private string processLog = string.Empty;                       //
    //================================================================

    //================================================================
    private IContainer components = null;
    /// <summary>
    /// Designer controls built in InitializeComponent; the server, database, backup file and days
    /// boxes are read-only, so their text only comes from code.
    /// </summary>
    private SimpleButton closeButton;
    private SimpleButton processButton;
    private TextEdit databaseTextEdit;
    private LabelControl databaseLabel;
    private LabelControl serverLabel;
    private TextEdit serverTextEdit;
    private LabelControl titleLabel;
    private LabelControl descriptionLabel;
    private SaveFileDialog backupSaveFileDialog;
    private MarqueeProgressBarControl progressBar;
    private LabelControl statusLabel;
    private SimpleButton logButton;
    private LabelControl backupFileLabel;
    private SimpleButton browseButton;
    private TextEdit backupFileTextEdit;
    private LabelControl backupNoteLabel;
    private LabelControl periodLabel;
    private LabelControl daysNoteLabel;
    private TextEdit daysTextEdit;
    /// <summary>
    /// Given to qc.tca on load; its text is turned into a month number with qc.wlv wherever a month
    /// is needed, and the designer disables free typing in it.
    /// </summary>
    private ComboBoxEdit monthComboBox;
    private LabelControl monthSeparatorLabel;
    private LabelControl monthLabel;
    /// <summary>
    /// Limited to 2000 through 2100 by the designer and set to the current year on load; its value
    /// and text feed the year check and the period dates.
    /// </summary>
    private SpinEdit yearSpinEdit;
    /// <summary>
    /// Its EditValue chooses the job: alk(-374586809) means month closing, anything else the
    /// current-period job; ProcessButton_Click and ModeRadioGroup_SelectedIndexChanged compare
    /// against the same key and must stay in step.
    /// </summary>
    private RadioGroup modeRadioGroup;
    private LabelControl modeLabel;
    private LabelControl modeSeparatorLabel;
    //================================================================

    //================================================================
    public MonthlyReportForm()
    {
        // Controls must exist before anything else, because InitializeFormState and the jobs read
        // them.
        InitializeComponent();

        // dataAccess and recordGateway are both built from ConnectionSettings.pnh;
        // CheckExistingPeriod replaces dataAccess with a fresh instance before a month closing
        // starts.
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        configReader = new ConfigReader();
        recordGateway = new RecordGateway(ConnectionSettings.pnh);
        // One delegate instance is reused by every job exit path.
        finishHandler = new ActionHandler(OnProcessFinished);
    }
    //================================================================
    private DateTime GetCurrentPeriod()
    {
        // Builds the first day of the stored period, with AppSettings.buv as the year and
        // AppSettings.buu as the month; SaveCurrentPeriod writes these two fields after a
        // successful job. An out-of-range month or year makes the DateTime constructor throw
        // ArgumentOutOfRangeException.
        DateTime period = new DateTime(AppSettings.buv, AppSettings.buu, 1);
        return period;
    }
    //================================================================
    private DateTime GetNextPeriod()
    {
        // Takes the year from yearSpinEdit and the month from monthComboBox through qc.wlv, then
        // adds one month, so month 12 of year Y becomes month 1 of Y+1; this equals nextPeriod in
        // RunMonthClosing as long as the two controls keep the same values.
        DateTime period = new DateTime(Convert.ToInt32(yearSpinEdit.Value), qc.wlv(monthComboBox.Text), 1);
        DateTime nextPeriod = period.AddMonths(1);
        return nextPeriod;
    }
    //================================================================
    private void InitializeFormState()
    {
        qc.tca(monthComboBox);

        // Assigning the year can raise YearSpinEdit_EditValueChanged, which recomputes the day
        // count from the month text at that moment.
        yearSpinEdit.Value = DateTime.Today.Year;

        // The month and year pickers stay disabled until the mode radio group switches to month
        // closing; ModeRadioGroup_SelectedIndexChanged turns them on again.
        monthComboBox.Enabled = false;
        yearSpinEdit.Enabled = false;

        // Same description key that ModeRadioGroup_SelectedIndexChanged uses for the non-closing
        // mode, matching the disabled pickers.
        descriptionLabel.Text = StringLookup.alk(-374496165);

        // Shows the stored period from GetCurrentPeriod, formatted with the alk(-374587526)
        // pattern after a fixed prefix.
        periodLabel.Text = StringLookup.alk(-374496405) + GetCurrentPeriod().ToString(StringLookup.alk(-374587526));

        statusLabel.Text = StringLookup.alk(-374490955);

        // The server and database names come from AppSettings; RunBackup later reads them back
        // from these two read-only boxes as trimmed text.
        serverTextEdit.EditValue = AppSettings.bvp;
        databaseTextEdit.EditValue = AppSettings.bvo;
        // The marquee stays stopped until a job is started.
        progressBar.Properties.Stopped = true;

        // Hidden until a run finishes, since processLog holds nothing from this form before then.
        logButton.Visible = false;

        // Reset here so the form can be closed after loading.
        isProcessing = false;
    }
    //================================================================
    private int CheckExistingPeriod()
    {
        // Runs a query built from fixed text and three column names, with GetNextPeriod as its one
        // separate value. It returns 2 when rows come back (after listing them in a ResultDialog),
        // 1 when the table stays null, and -1 otherwise, including when the call reports an error.
        // ProcessButton_Click only tests for 2, so -1 and 1 both let the closing proceed.
        string sql = string.Empty;
        int result = -1;
        DataTable table;
        ResultDialog dialog;

        // The three names are spliced into the command text between fixed pieces; only the period
        // is passed to dataAccess separately.
        string firstColumn = StringLookup.alk(-374496433);
        string secondColumn = StringLookup.alk(-374496425);
        string thirdColumn = StringLookup.alk(-374496578);

        sql += StringLookup.alk(-374496638);
        sql = sql + StringLookup.alk(-374496534) + firstColumn + StringLookup.alk(-374496709);
        sql += StringLookup.alk(-374496943);
        sql = sql + StringLookup.alk(-374497116) + secondColumn + StringLookup.alk(-374497035);
        sql += StringLookup.alk(-374496943);
        sql = sql + StringLookup.alk(-374496534) + thirdColumn + StringLookup.alk(-374448286);
        sql += StringLookup.alk(-374448751);

        // Replaces the shared dataAccess field with a fresh instance on the same connection
        // settings; the month-closing thread started right after this check uses that new
        // instance.
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());

        table = null;
        // A positive return is treated as failure, the same rule the jobs use.
        int error = dataAccess.uf(StringLookup.alk(-374597992), ref table);
        if (error > 0) { return result; }
        if (table == null) { result = 1; return result; }

        // An empty table leaves result at -1.
        if (table.Rows.Count > 0) {
            dialog = new ResultDialog();
            dialog.SetData(table);
            dialog.SetMessage(string.Format(StringLookup.alk(-374448687)));

            // Modal, so the method returns only after the user closes the list.
            dialog.ShowDialog();

            result = 2;
        }

        return result;
    }
    //================================================================
    private void RunBackup(ref string log)
    {
        // Starts the external tool under the startup folder with arguments built from the server
        // and database boxes, three AppSettings values and the chosen backup file; the values
        // taken from controls are trimmed.
        string output = null;

        // The variable is set for this process only around the tool call; child processes inherit
        // the process environment, and it is set to empty again right after the call.
        Environment.SetEnvironmentVariable(StringLookup.alk(-374516966), AppSettings.bvm);

        string toolPath = Application.StartupPath + StringLookup.alk(-374516887);
        string workPath = Application.StartupPath + StringLookup.alk(-374490895);
        string arguments = string.Concat(new object[] {
            StringLookup.alk(-374516901), serverTextEdit.Text.Trim(),
            StringLookup.alk(-374517075), AppSettings.bvl,
            StringLookup.alk(-374517058), AppSettings.bvn,
            StringLookup.alk(-374490922), backupFileTextEdit.Text.Trim(),
            StringLookup.alk(-374491125), AppSettings.bul, databaseTextEdit.Text.Trim(),
            StringLookup.alk(-374584771) });

        // qc.tca gets the tool path, working path and arguments; output and log are passed by ref,
        // so the call may write to the job's log. Nothing here checks the outcome: the job goes on
        // to its database steps either way.
        qc.tca(toolPath, workPath, arguments, ref output, ref log);

        // Cleared after the call so the value does not stay in this process's environment for
        // later work.
        Environment.SetEnvironmentVariable(StringLookup.alk(-374516966), string.Empty);
    }
    //================================================================
    private void ExecuteStep(string successText, string errorText, ref string log, ref int errors)
    {
        // Makes the parameterless dataAccess.ug call for the step the caller has just set up, so
        // the setup calls must come right before it. Any exception is caught: errors goes up by
        // one and errorText, the message and the terminator alk(-374586144) are added to the log,
        // and the caller goes on with its next step. On success only successText is appended.
        try
        {
            dataAccess.ug();
            log += successText;
        }
        catch (Exception ex)
        {
            // errors is passed by ref, so the count carries across all steps of one run.
            errors++;
            log = log + errorText + ex.Message + StringLookup.alk(-374586144);
        }
    }
    //================================================================
    private bool InsertPeriodHeader(string periodCode, DateTime periodDate, ref string log, ref int errors)
    {
        // Sets up an Insert call and then makes the uh call. It passes the period code,
        // AppSettings.buo and buq, the constant 1, the period date twice, a fixed alk value, the
        // user from PermissionChecker.jzr, the current time and a configReader value. Returns true
        // on success; on CommandException it counts and logs the error and returns false, and
        // other exception types are not caught here. RunCurrentPeriodProcess stops on false, while
        // RunMonthClosing ignores the result.
        dataAccess.uf(DataAccess.CallKind.Insert, StringLookup.alk(-374449123));
        dataAccess.ug(StringLookup.alk(-374597610), (object)periodCode);
        dataAccess.ug(StringLookup.alk(-374601691), (object)AppSettings.buo);
        dataAccess.ug(StringLookup.alk(-374586843), (object)AppSettings.buq);
        dataAccess.ug(StringLookup.alk(-374599582), 1);
        dataAccess.ug(StringLookup.alk(-374600762), periodDate);
        dataAccess.ug(StringLookup.alk(-374449042), periodDate);
        dataAccess.ug(StringLookup.alk(-374572288), (object)StringLookup.alk(-374481669));
        dataAccess.ug(StringLookup.alk(-374601723), (object)PermissionChecker.jzr);
        dataAccess.ug(StringLookup.alk(-374572788), DateTime.Now);
        dataAccess.ug(StringLookup.alk(-374449027), (object)configReader.kab(StringLookup.alk(-374574887)));
        try
        {
            // Only this call is inside the try; the field setup above runs outside it.
            dataAccess.uh();
            log += StringLookup.alk(-374449073);
            return true;
        }
        catch (CommandException ex)
        {
            errors++;
            log = log + StringLookup.alk(-374449217) + ex.Message + StringLookup.alk(-374586144);
            return false;
        }
    }
    //================================================================
    private void PrepareDetailLine(string lineId, int lineNo, string periodCode, string code, string unit,
                                   double quantity, string name, double price)
    {
        // Only sets up the Insert for one detail line and does not make the call, so each caller
        // follows it with dataAccess.uh() inside its own try. lineNo is the caller's running count
        // of accepted rows, starting at 1.
        dataAccess.uf(DataAccess.CallKind.Insert, StringLookup.alk(-374449140));
        dataAccess.ug(StringLookup.alk(-374597164), (object)lineId);
        dataAccess.ug(StringLookup.alk(-374597320), lineNo);
        dataAccess.ug(StringLookup.alk(-374597610), (object)periodCode);
        dataAccess.ug(StringLookup.alk(-374550112), (object)code);
        dataAccess.ug(StringLookup.alk(-374449883), (object)unit);
        dataAccess.ug(StringLookup.alk(-374601142), quantity);
        dataAccess.ug(StringLookup.alk(-374550140), (object)name);
        dataAccess.ug(StringLookup.alk(-374550213), price);
        // The stored amount is derived here: quantity 3 and price 2.5 give 7.5; in month closing a
        // negative quantity yields a negative amount.
        dataAccess.ug(StringLookup.alk(-374600381), quantity * price);
        dataAccess.ug(StringLookup.alk(-374572788), DateTime.Now);
    }
    //================================================================
    private void LinkDetailLine(string lineId, string periodCode, string keyField, string reference, string code,
                                string successText, string errorText, ref string log, ref int errors)
    {
        // Sets up and makes an Update call for one detail line with lineId, periodCode, a fixed
        // alk value and the current time. Two four-argument calls then pair keyField with
        // reference and the alk(-374550543) key with code, both with the alk(-374582135) key. A
        // CommandException is counted and logged, and other exceptions are not caught.
        // RunMonthClosing calls this three times per row with different keyField values.
        dataAccess.uf(DataAccess.CallKind.Update, StringLookup.alk(-374449839));
        dataAccess.uh(StringLookup.alk(-374449988), (object)lineId);
        dataAccess.uh(StringLookup.alk(-374450035), (object)periodCode);
        dataAccess.uh(StringLookup.alk(-374449977), (object)StringLookup.alk(-374481669));
        dataAccess.uh(StringLookup.alk(-374572788), DateTime.Now);
        // The trailing alk(-374450133) here and string.Empty on the next call are the only
        // difference between the two calls; the same pattern appears inline in
        // RunCurrentPeriodProcess.
        dataAccess.uf(keyField, StringLookup.alk(-374582135), (object)reference, StringLookup.alk(-374450133));
        dataAccess.uf(StringLookup.alk(-374550543), StringLookup.alk(-374582135), (object)code, string.Empty);
        try
        {
            dataAccess.uh();
            log += successText;
        }
        catch (CommandException ex)
        {
            errors++;
            log = log + errorText + ex.Message + StringLookup.alk(-374586144);
        }
    }
    //================================================================
    private void SaveAccountTotal(string periodText, string account, double value,
                                  string successText, string errorText, ref string log, ref int errors)
    {
        // periodText is concatenated into the command text itself. The account, AppSettings.buq,
        // the constant 1, the value, the user and the time are passed separately, and ExecuteStep
        // then makes the call and logs it.
        string sql = StringLookup.alk(-374453765) + periodText + StringLookup.alk(-374453912);
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374572118), (object)account);
        dataAccess.uf(StringLookup.alk(-374568511), (object)AppSettings.buq);
        dataAccess.uf(StringLookup.alk(-374518871), 1);
        dataAccess.uf(StringLookup.alk(-374453924), value);
        dataAccess.uf(StringLookup.alk(-374453498), (object)PermissionChecker.jzr);
        dataAccess.uf(StringLookup.alk(-374453935), DateTime.Now);
        ExecuteStep(successText, errorText, ref log, ref errors);
    }
    //================================================================
    private void SaveCurrentPeriod(DateTime period, ref string log, ref int errors)
    {
        // The month and year are written as plain numbers into the command text twice, around
        // fixed pieces; month 3 gives "3", with no padding.
        string sql = StringLookup.alk(-374545430) + period.Month.ToString() + StringLookup.alk(-374450289)
                   + period.Year.ToString() + StringLookup.alk(-374450209);
        sql = sql + StringLookup.alk(-374545430) + period.Month.ToString() + StringLookup.alk(-374450382)
                  + period.Year.ToString() + StringLookup.alk(-374450364);
        dataAccess.uf(sql);
        try
        {
            // The settings change only after the call returns without an exception, so a failure
            // leaves GetCurrentPeriod and the year check in ProcessButton_Click on the old period.
            dataAccess.ug();
            // buy and buu take the month, bux and buv the year; GetCurrentPeriod reads buu and
            // buv, and ProcessButton_Click compares the year box with bux.
            AppSettings.buy = period.Month;
            AppSettings.bux = period.Year;
            AppSettings.buu = period.Month;
            AppSettings.buv = period.Year;
            log += StringLookup.alk(-374450503);
        }
        catch (Exception ex)
        {
            errors++;
            log = log + StringLookup.alk(-374450540) + ex.Message + StringLookup.alk(-374586144);
        }
    }
    //================================================================
    private void RunCurrentPeriodProcess()
    {
        // Worker body for the non-closing mode: backup, two steps, a header for the current
        // calendar month, one detail line per usable row, a long fixed chain of steps and finally
        // SaveCurrentPeriod. The period comes from the system clock, not from the form controls or
        // settings. Each return path stores the log in processLog and invokes finishHandler before
        // leaving.
        string log = null;
        int errors = 0;
        string sql = string.Empty;
        int affected = 0;
        // Separator placed between the parts of the period code and of each line id.
        string separator = StringLookup.alk(-374586280);

        // SetStatus marshals to the UI thread, so it can be called from this worker.
        SetStatus(StringLookup.alk(-374490899));
        RunBackup(ref log);

        SetStatus(StringLookup.alk(-374491025));

        // First day of the current calendar month from the system clock; settings and the month
        // and year controls are not consulted.
        DateTime periodStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        DateTime rangeStart, rangeEnd;
        SettingsLoader.GetMonthRange(periodStart, out rangeStart, out rangeEnd);

        // The two steps before the header run through ExecuteStep, so their failures are logged
        // without stopping the job.
        dataAccess.uf(StringLookup.alk(-374495190));
        ExecuteStep(StringLookup.alk(-374495224), StringLookup.alk(-374495129), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374495167));
        ExecuteStep(StringLookup.alk(-374495328), StringLookup.alk(-374495329), ref log, ref errors);

        SetStatus(StringLookup.alk(-374448938));

        string periodText = AppSettings.bur.ToString();
        // The period code is the year, the separator, the month formatted with alk(-374591710) and
        // a fixed suffix; RunMonthClosing builds the same form for nextPeriod, so both jobs
        // produce codes in one format.
        string periodCode = periodStart.Year.ToString() + separator
                          + periodStart.Month.ToString(StringLookup.alk(-374591710)) + StringLookup.alk(-374496183);
        DateTime periodDate = new DateTime(periodStart.Year, periodStart.Month, 1);
        int count = 0;

        // If the header insert fails the job ends here: no lines, no later steps and no
        // SaveCurrentPeriod, so the stored period stays unchanged.
        if (!InsertPeriodHeader(periodCode, periodDate, ref log, ref errors)) { processLog = log; if (base.InvokeRequired) { base.Invoke(finishHandler); } return; }

        // periodText and AppSettings.buq are concatenated into the command text rather than passed
        // separately.
        sql = string.Concat(StringLookup.alk(-374449176), periodText, StringLookup.alk(-374482873),
                            AppSettings.buq, StringLookup.alk(-374449622));
        dataAccess.uf(sql);

        DataTable table = null;
        // table stays null until the call fills it; the rows are read only after the check below.
        affected = dataAccess.uf(StringLookup.alk(-374597992), ref table);
        // A positive value from the query means it failed. The run ends here, after the log is
        // handed to the finish handler.
        if (affected > 0) { processLog = log; if (base.InvokeRequired) { base.Invoke(finishHandler); } return; }

        // One detail line per usable row; the insert and the follow-up update each have their own
        // try, so one bad row does not stop the rest.
        foreach (DataRow row in table.Rows) {
            // Text fields come back from qc.wmh and are trimmed; quantity and price come from
            // qc.wmi as doubles.
            string code = qc.wmh(row[StringLookup.alk(-374550543)]).Trim();
            string unit = qc.wmh(row[StringLookup.alk(-374597690)]).Trim();
            double quantity = qc.wmi(row[StringLookup.alk(-374537656)]);
            string name = qc.wmh(row[StringLookup.alk(-374550746)]).Trim();
            double price = qc.wmi(row[StringLookup.alk(-374550899)]);

            if (code.Equals(string.Empty) || unit.Equals(string.Empty) || quantity <= 0d || price <= 0d) { continue; }

            count++;

            // The tick count of DateTime.Now together with count keeps line ids within a run
            // distinct, even when two rows are handled within the same tick.
            string lineId = string.Concat(periodCode, separator, AppSettings.buo, separator,
                                          DateTime.Now.Ticks.ToString(), separator, count.ToString());

            // PrepareDetailLine only sets up the insert; the call in the try below makes it.
            PrepareDetailLine(lineId, count, periodCode, code, unit, quantity, name, price);
            try
            {
                dataAccess.uh();
                log += StringLookup.alk(-374449866);
            }
            catch (CommandException ex)
            {
                errors++;
                log = log + StringLookup.alk(-374449818) + ex.Message + StringLookup.alk(-374586144);
            }

            // This update is attempted even when the insert just failed. It sets four more fields
            // to empty strings and pairs alk(-374449960) with the fixed alk(-374582255) value
            // instead of a row reference.
            dataAccess.uf(DataAccess.CallKind.Update, StringLookup.alk(-374449839));
            dataAccess.uh(StringLookup.alk(-374449988), (object)lineId);
            dataAccess.uh(StringLookup.alk(-374450035), (object)periodCode);
            dataAccess.uh(StringLookup.alk(-374450048), (object)string.Empty);
            dataAccess.uh(StringLookup.alk(-374450032), (object)string.Empty);
            dataAccess.uh(StringLookup.alk(-374449950), (object)string.Empty);
            dataAccess.uh(StringLookup.alk(-374449931), (object)string.Empty);
            dataAccess.uh(StringLookup.alk(-374449977), (object)StringLookup.alk(-374481669));
            dataAccess.uh(StringLookup.alk(-374572788), DateTime.Now);
            dataAccess.uf(StringLookup.alk(-374449960), StringLookup.alk(-374582135), (object)StringLookup.alk(-374582255), StringLookup.alk(-374450133));
            dataAccess.uf(StringLookup.alk(-374550543), StringLookup.alk(-374582135), (object)code, string.Empty);
            try
            {
                // A failure here is counted and logged; unlike the insert above, success adds no
                // text.
                dataAccess.uh();
            }
            catch (CommandException ex)
            {
                errors++;
                log = log + StringLookup.alk(-374450143) + ex.Message + StringLookup.alk(-374586144);
            }
        }

        // From here a fixed chain of steps runs in the order written, each with its own status and
        // log texts and no separate values. The status and log keys are shared with the later part
        // of RunMonthClosing, so both logs read alike.
        SetStatus(StringLookup.alk(-374495239));
        dataAccess.uf(StringLookup.alk(-374450074));
        ExecuteStep(StringLookup.alk(-374495433), StringLookup.alk(-374495462), ref log, ref errors);

        SetStatus(StringLookup.alk(-374491653));
        dataAccess.uf(StringLookup.alk(-374491684));
        ExecuteStep(StringLookup.alk(-374491848), StringLookup.alk(-374491878), ref log, ref errors);

        SetStatus(StringLookup.alk(-374491785));
        dataAccess.uf(StringLookup.alk(-374491813));
        ExecuteStep(StringLookup.alk(-374491977), StringLookup.alk(-374492009), ref log, ref errors);

        SetStatus(StringLookup.alk(-374491918));
        dataAccess.uf(StringLookup.alk(-374491945));
        ExecuteStep(StringLookup.alk(-374492111), StringLookup.alk(-374492137), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492040));
        dataAccess.uf(StringLookup.alk(-374492096));
        ExecuteStep(StringLookup.alk(-374492229), StringLookup.alk(-374492287), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374492190));
        ExecuteStep(StringLookup.alk(-374492195), StringLookup.alk(-374492381), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492412));
        // The command key alk(-374492316) is used again a few steps later with other log texts, so
        // that command runs twice in one job.
        dataAccess.uf(StringLookup.alk(-374492316));
        ExecuteStep(StringLookup.alk(-374492321), StringLookup.alk(-374492512), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492516));
        dataAccess.uf(StringLookup.alk(-374492447));
        ExecuteStep(StringLookup.alk(-374492455), StringLookup.alk(-374492612), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374492646));
        ExecuteStep(StringLookup.alk(-374492558), StringLookup.alk(-374492587), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492749));
        dataAccess.uf(StringLookup.alk(-374492777));
        ExecuteStep(StringLookup.alk(-374492722), StringLookup.alk(-374492720), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374492915));
        ExecuteStep(StringLookup.alk(-374492828), StringLookup.alk(-374492858), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493021));
        dataAccess.uf(StringLookup.alk(-374492316));
        ExecuteStep(StringLookup.alk(-374493051), StringLookup.alk(-374492952), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493215));
        dataAccess.uf(StringLookup.alk(-374493244));
        ExecuteStep(StringLookup.alk(-374493407), StringLookup.alk(-374493411), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374493324));
        ExecuteStep(StringLookup.alk(-374493358), StringLookup.alk(-374493554), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493467));
        dataAccess.uf(StringLookup.alk(-374493490));
        ExecuteStep(StringLookup.alk(-374493655), StringLookup.alk(-374493685), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374493592));
        ExecuteStep(StringLookup.alk(-374493628), StringLookup.alk(-374493786), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493821));
        dataAccess.uf(StringLookup.alk(-374493724));
        ExecuteStep(StringLookup.alk(-374493729), StringLookup.alk(-374493895), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374493842));
        ExecuteStep(StringLookup.alk(-374493878), StringLookup.alk(-374494044), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374494055));
        ExecuteStep(StringLookup.alk(-374493966), StringLookup.alk(-374494161), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374494201));
        ExecuteStep(StringLookup.alk(-374494109), StringLookup.alk(-374494141), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494274));
        dataAccess.uf(StringLookup.alk(-374494313));
        ExecuteStep(StringLookup.alk(-374494224), StringLookup.alk(-374494419), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374494459));
        ExecuteStep(StringLookup.alk(-374494338), StringLookup.alk(-374494374), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494543));
        dataAccess.uf(StringLookup.alk(-374494570));
        ExecuteStep(StringLookup.alk(-374494513), StringLookup.alk(-374494507), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494666));
        dataAccess.uf(StringLookup.alk(-374494693));
        ExecuteStep(StringLookup.alk(-374494604), StringLookup.alk(-374494639), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374494839));
        ExecuteStep(StringLookup.alk(-374494745), StringLookup.alk(-374494779), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374494914));
        ExecuteStep(StringLookup.alk(-374494947), StringLookup.alk(-374494853), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494892));
        dataAccess.uf(StringLookup.alk(-374495046));
        ExecuteStep(StringLookup.alk(-374495085), StringLookup.alk(-374494991), ref log, ref errors);

        SetStatus(StringLookup.alk(-374450258));
        // On success the settings move to the current calendar month, which becomes the lower
        // limit for the next month closing.
        SaveCurrentPeriod(periodStart, ref log, ref errors);

        // processLog must be set before the Invoke, because OnProcessFinished makes the log button
        // visible and LogButton_Click reads this field.
        processLog = log;
        // Control.Invoke blocks this worker until OnProcessFinished, including its message box,
        // has returned.
        if (base.InvokeRequired) {
            base.Invoke(finishHandler);
        }
    }
    //================================================================
    private void RunMonthClosing()
    {
        // Worker body for the month closing of the month and year picked in the form. After the
        // backup it runs steps keyed to the next month and rolls account totals into it. It then
        // writes a header and detail lines for that month, runs the shared chain of steps with
        // GetNextPeriod as their value, and finally moves the stored period on by one month. Each
        // return path stores the log and invokes finishHandler.
        string log = null;
        int errors = 0;
        string sql = string.Empty;
        int affected = 0;
        string separator = StringLookup.alk(-374586280);

        SetStatus(StringLookup.alk(-374490899));
        RunBackup(ref log);

        SetStatus(StringLookup.alk(-374491025));

        // Read again from the controls on this thread; ProcessButton_Click checked them just
        // before starting it.
        int month = qc.wlv(monthComboBox.Text);
        int year = Convert.ToInt32(yearSpinEdit.EditValue);
        DateTime periodStart = new DateTime(year, month, 1);
        // Last instant of the selected month: one month on, minus one millisecond; for February of
        // a leap year this is day 29 at 23:59:59.999.
        DateTime periodEnd = periodStart.AddMonths(1).AddMilliseconds(-1d);

        DateTime rangeStart, rangeEnd;
        // Only rangeStart is kept from GetMonthRange; rangeEnd is overwritten with the first day
        // of the following month.
        SettingsLoader.GetMonthRange(periodStart, out rangeStart, out rangeEnd);
        rangeEnd = GetNextPeriod();

        DateTime nextPeriod = periodStart.AddMonths(1);
        // The next month as text, formatted with alk(-374587198), is concatenated into several
        // command texts below rather than passed separately.
        string nextPeriodText = nextPeriod.ToString(StringLookup.alk(-374587198));

        // Each of these steps passes nextPeriod or the range to dataAccess before ExecuteStep; a
        // failing step is logged and the next one still runs.
        SetStatus(StringLookup.alk(-374450486));
        dataAccess.uf(StringLookup.alk(-374450656));
        dataAccess.uf(StringLookup.alk(-374450588), nextPeriod);
        ExecuteStep(StringLookup.alk(-374450573), StringLookup.alk(-374450608), ref log, ref errors);

        SetStatus(StringLookup.alk(-374450808));
        // Same prefix as the next step with a different suffix; both get the same rangeStart and
        // rangeEnd.
        sql = StringLookup.alk(-374450700) + nextPeriodText + StringLookup.alk(-374450820);
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374572101), rangeStart);
        dataAccess.uf(StringLookup.alk(-374451682), rangeEnd);
        ExecuteStep(StringLookup.alk(-374451601), StringLookup.alk(-374451796), ref log, ref errors);

        SetStatus(StringLookup.alk(-374451740));
        sql = StringLookup.alk(-374450700) + nextPeriodText + StringLookup.alk(-374451921);
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374572101), rangeStart);
        dataAccess.uf(StringLookup.alk(-374451682), rangeEnd);
        ExecuteStep(StringLookup.alk(-374452503), StringLookup.alk(-374452699), ref log, ref errors);

        SetStatus(StringLookup.alk(-374452612));
        dataAccess.uf(StringLookup.alk(-374452651));
        dataAccess.uf(StringLookup.alk(-374450588), nextPeriod);
        ExecuteStep(StringLookup.alk(-374452841), StringLookup.alk(-374452790), ref log, ref errors);

        SetStatus(StringLookup.alk(-374452936));
        dataAccess.uf(StringLookup.alk(-374452976));
        dataAccess.uf(StringLookup.alk(-374483732), (object)AppSettings.buq);
        dataAccess.uf(StringLookup.alk(-374450588), nextPeriod);
        dataAccess.uf(StringLookup.alk(-374518871), 1);
        ExecuteStep(StringLookup.alk(-374453080), StringLookup.alk(-374453093), ref log, ref errors);

        SetStatus(StringLookup.alk(-374453047));
        dataAccess.uf(StringLookup.alk(-374453196));
        dataAccess.uf(StringLookup.alk(-374450588), nextPeriod);
        ExecuteStep(StringLookup.alk(-374453127), StringLookup.alk(-374453167), ref log, ref errors);

        // This step gets rangeStart, periodEnd three times, the user, AppSettings.buq, the
        // constant 1 and AppSettings.bur.
        SetStatus(StringLookup.alk(-374453372));
        dataAccess.uf(StringLookup.alk(-374453249));
        dataAccess.uf(StringLookup.alk(-374572101), rangeStart);
        dataAccess.uf(StringLookup.alk(-374451682), periodEnd);
        dataAccess.uf(StringLookup.alk(-374572130), periodEnd);
        dataAccess.uf(StringLookup.alk(-374572143), periodEnd);
        dataAccess.uf(StringLookup.alk(-374453498), (object)PermissionChecker.jzr);
        dataAccess.uf(StringLookup.alk(-374568511), (object)AppSettings.buq);
        dataAccess.uf(StringLookup.alk(-374518871), 1);
        dataAccess.uf(StringLookup.alk(-374453478), (object)AppSettings.bur);
        ExecuteStep(StringLookup.alk(-374453395), StringLookup.alk(-374453438), ref log, ref errors);

        // account totals for the next period
        SetStatus(StringLookup.alk(-374453582));
        // Three configured accounts get special handling in the loop below; the rest are saved one
        // by one.
        string primaryAccount = configReader.kab(StringLookup.alk(-374575803));
        string summaryAccount = configReader.kab(StringLookup.alk(-374575787));
        string secondaryAccount = configReader.kab(StringLookup.alk(-374575967));

        // The next period text, AppSettings.buq and the user are concatenated into the command
        // text; the user is also passed separately right after.
        sql = string.Concat(StringLookup.alk(-374453527), nextPeriodText, StringLookup.alk(-374563702), AppSettings.buq,
                            StringLookup.alk(-374453539), PermissionChecker.jzr, StringLookup.alk(-374453698));
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374453498), (object)PermissionChecker.jzr);

        DataTable table = null;
        affected = dataAccess.uf(StringLookup.alk(-374453880), ref table);
        // A positive return ends the job before any totals, header or lines are written.
        if (affected > 0) { processLog = log; if (base.InvokeRequired) { base.Invoke(finishHandler); } return; }

        double primaryTotal = 0d;
        double secondaryTotal = 0d;
        double summaryTotal = 0d;

        // For each row, the value comes from the static ConfigReader.kab applied to the unit code,
        // amount and factor.
        foreach (DataRow row in table.Rows) {
            string account = qc.wmh(row[StringLookup.alk(-374587202)]);
            string unitCode = qc.wmh(row[StringLookup.alk(-374586762)]);
            double amount = qc.wmi(row[StringLookup.alk(-374453866)]);
            double factor = qc.wmi(row[StringLookup.alk(-374453783)]);
            double value = ConfigReader.kab(unitCode, amount, factor);

            // The three ifs are independent, so if two configured accounts had the same text, one
            // row would be added to both totals.
            if (account.Equals(primaryAccount)) { primaryTotal += value; }
            if (account.Equals(secondaryAccount)) { secondaryTotal += value; }
            if (account.Equals(summaryAccount)) { summaryTotal += value; }

            // Every other account is saved straight away, one call per row, so two rows with the
            // same account give two saves.
            if (!account.Equals(primaryAccount) && !account.Equals(secondaryAccount) && !account.Equals(summaryAccount)) {
                SaveAccountTotal(nextPeriodText, account, value,
                                 StringLookup.alk(-374454108), StringLookup.alk(-374454122), ref log, ref errors);
            }
        }

        // Totals roll up before the only save: primary 10, secondary 5 and summary 2 give
        // secondary 15 and a saved summary of 17. The primary and secondary totals are not saved
        // under their own accounts.
        secondaryTotal += primaryTotal;
        summaryTotal += secondaryTotal;
        SaveAccountTotal(nextPeriodText, summaryAccount, summaryTotal,
                         StringLookup.alk(-374454077), StringLookup.alk(-374454255), ref log, ref errors);

        // header and lines of the next period
        SetStatus(StringLookup.alk(-374448938));

        // Same period code format as in RunCurrentPeriodProcess, here for the month after the
        // selected one.
        string periodCode = nextPeriod.Year.ToString() + separator
                          + nextPeriod.Month.ToString(StringLookup.alk(-374591710)) + StringLookup.alk(-374496183);
        DateTime periodDate = new DateTime(nextPeriod.Year, nextPeriod.Month, 1);
        int count = 0;

        // The result is not checked here, so lines are still written after a failed header;
        // RunCurrentPeriodProcess stops in that case.
        InsertPeriodHeader(periodCode, periodDate, ref log, ref errors);

        // The row query gets the selected month and year, read again from the controls.
        dataAccess.uf(StringLookup.alk(-374454342));
        dataAccess.uf(StringLookup.alk(-374454440), qc.wlv(monthComboBox.Text));
        dataAccess.uf(StringLookup.alk(-374454613), Convert.ToInt32(yearSpinEdit.Value));

        table = null;
        affected = dataAccess.uf(StringLookup.alk(-374597992), ref table);
        if (affected > 0) { processLog = log; if (base.InvokeRequired) { base.Invoke(finishHandler); } return; }

        // For each usable row: insert the line, call CheckStatusFlag, then run three
        // LinkDetailLine updates with the row's reference and code.
        foreach (DataRow row in table.Rows) {
            string code = qc.wmh(row[StringLookup.alk(-374550543)]).Trim();
            string unit = qc.wmh(row[StringLookup.alk(-374566859)]).Trim();
            double quantity = qc.wmi(row[StringLookup.alk(-374597274)]);
            string name = qc.wmh(row[StringLookup.alk(-374550746)]).Trim();
            double price = qc.wmi(row[StringLookup.alk(-374550711)]);
            string remark = qc.wmh(row[StringLookup.alk(-374573728)]).Trim();
            string reference = qc.wmh(row[StringLookup.alk(-374454594)]);

            // Unlike the current-period job, only a quantity of exactly zero is skipped; a
            // negative quantity is kept, so quantity -2 with price 5 gives an amount of -10. Price
            // must still be above zero.
            if (code.Equals(string.Empty) || unit.Equals(string.Empty) || quantity == 0d || price <= 0d) { continue; }

            count++;

            string lineId = string.Concat(periodCode, separator, AppSettings.buo, separator,
                                          DateTime.Now.Ticks.ToString(), separator, count.ToString());

            PrepareDetailLine(lineId, count, periodCode, code, unit, quantity, name, price);
            try
            {
                dataAccess.uh();
                // Runs only if the insert call returned; a CommandException from either call takes
                // the catch, so the line is counted as failed even though the insert call had
                // already returned.
                recordGateway.CheckStatusFlag(code, unit, name, quantity, remark);
                log += StringLookup.alk(-374449866);
            }
            catch (CommandException ex)
            {
                errors++;
                log = log + StringLookup.alk(-374449818) + ex.Message + StringLookup.alk(-374586144);
            }

            // The three updates differ only in keyField and their log texts; each runs even if the
            // insert above failed.
            LinkDetailLine(lineId, periodCode, StringLookup.alk(-374449988), reference, code,
                           StringLookup.alk(-374454644), StringLookup.alk(-374450143), ref log, ref errors);
            LinkDetailLine(lineId, periodCode, StringLookup.alk(-374450048), reference, code,
                           StringLookup.alk(-374454538), StringLookup.alk(-374454721), ref log, ref errors);
            LinkDetailLine(lineId, periodCode, StringLookup.alk(-374449950), reference, code,
                           StringLookup.alk(-374454685), StringLookup.alk(-374454868), ref log, ref errors);
        }

        SetStatus(StringLookup.alk(-374492986));

        // Names spliced into the five-part command text below; firstColumn appears in two of the
        // parts and sourceTable in all five.
        string sourceTable = StringLookup.alk(-374454896);
        string firstColumn = StringLookup.alk(-374454987);
        string secondColumn = StringLookup.alk(-374454949);
        string thirdColumn = StringLookup.alk(-374455068);
        string fourthColumn = StringLookup.alk(-374455283);

        sql = StringLookup.alk(-374455384) + firstColumn + StringLookup.alk(-374455313) + sourceTable + StringLookup.alk(-374585737);
        sql = sql + StringLookup.alk(-374455306) + secondColumn + StringLookup.alk(-374455520) + sourceTable + StringLookup.alk(-374585737);
        sql = sql + StringLookup.alk(-374455546) + thirdColumn + StringLookup.alk(-374455520) + sourceTable + StringLookup.alk(-374585737);
        sql = sql + StringLookup.alk(-374455439) + firstColumn + StringLookup.alk(-374455520) + sourceTable + StringLookup.alk(-374585737);
        sql = sql + StringLookup.alk(-374455625) + fourthColumn + StringLookup.alk(-374455520) + sourceTable + StringLookup.alk(-374585737);
        dataAccess.uf(sql);
        // Only GetNextPeriod is passed separately; it is called anew for each step and reads the
        // controls each time.
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374455583), StringLookup.alk(-374455613), ref log, ref errors);

        // Three more parts over the second, third and fourth names, with the same single value.
        sql = StringLookup.alk(-374455776) + secondColumn + StringLookup.alk(-374455683);
        sql = sql + StringLookup.alk(-374455693) + thirdColumn + StringLookup.alk(-374455683);
        sql = sql + StringLookup.alk(-374455921) + fourthColumn + StringLookup.alk(-374455683);
        dataAccess.uf(sql);
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493280), StringLookup.alk(-374493309), ref log, ref errors);

        // From here the chain follows the one in RunCurrentPeriodProcess with the same status and
        // log keys, but with other command keys and with GetNextPeriod passed to most steps.
        SetStatus(StringLookup.alk(-374491653));
        dataAccess.uf(StringLookup.alk(-374455861));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374491848), StringLookup.alk(-374491878), ref log, ref errors);

        SetStatus(StringLookup.alk(-374491785));
        dataAccess.uf(StringLookup.alk(-374456015));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374491977), StringLookup.alk(-374492009), ref log, ref errors);

        SetStatus(StringLookup.alk(-374491918));
        dataAccess.uf(StringLookup.alk(-374455946));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492111), StringLookup.alk(-374492137), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492040));
        dataAccess.uf(StringLookup.alk(-374456135));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492229), StringLookup.alk(-374492287), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374456287));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492195), StringLookup.alk(-374492381), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492516));
        dataAccess.uf(StringLookup.alk(-374456220));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492455), StringLookup.alk(-374492612), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374439962));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492558), StringLookup.alk(-374492587), ref log, ref errors);

        SetStatus(StringLookup.alk(-374492749));
        dataAccess.uf(StringLookup.alk(-374440153));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492722), StringLookup.alk(-374492720), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374440281));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374492828), StringLookup.alk(-374492858), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493215));
        dataAccess.uf(StringLookup.alk(-374440217));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493407), StringLookup.alk(-374493411), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374440427));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493358), StringLookup.alk(-374493554), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493467));
        dataAccess.uf(StringLookup.alk(-374440356));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493655), StringLookup.alk(-374493685), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374440506));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493628), StringLookup.alk(-374493786), ref log, ref errors);

        SetStatus(StringLookup.alk(-374493821));
        dataAccess.uf(StringLookup.alk(-374440693));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493729), StringLookup.alk(-374493895), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374440816));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374493878), StringLookup.alk(-374494044), ref log, ref errors);

        // These two steps get the selected month and year instead of the next period.
        dataAccess.uf(StringLookup.alk(-374440842));
        dataAccess.uf(StringLookup.alk(-374454440), month);
        dataAccess.uf(StringLookup.alk(-374454613), year);
        ExecuteStep(StringLookup.alk(-374493966), StringLookup.alk(-374494161), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441079));
        dataAccess.uf(StringLookup.alk(-374454440), month);
        dataAccess.uf(StringLookup.alk(-374454613), year);
        ExecuteStep(StringLookup.alk(-374494109), StringLookup.alk(-374494141), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494274));
        dataAccess.uf(StringLookup.alk(-374440993));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494224), StringLookup.alk(-374494419), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441138));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494338), StringLookup.alk(-374494374), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494543));
        dataAccess.uf(StringLookup.alk(-374441220));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494513), StringLookup.alk(-374494507), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494666));
        dataAccess.uf(StringLookup.alk(-374441410));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494604), StringLookup.alk(-374494639), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441560));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494745), StringLookup.alk(-374494779), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441513));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374494947), StringLookup.alk(-374494853), ref log, ref errors);

        SetStatus(StringLookup.alk(-374494892));
        dataAccess.uf(StringLookup.alk(-374441698));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374495085), StringLookup.alk(-374494991), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441848));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374495224), StringLookup.alk(-374495129), ref log, ref errors);

        dataAccess.uf(StringLookup.alk(-374441930));
        dataAccess.uf(StringLookup.alk(-374600344), GetNextPeriod());
        ExecuteStep(StringLookup.alk(-374495328), StringLookup.alk(-374495329), ref log, ref errors);

        SetStatus(StringLookup.alk(-374495239));
        dataAccess.uf(StringLookup.alk(-374495265));
        ExecuteStep(StringLookup.alk(-374495433), StringLookup.alk(-374495462), ref log, ref errors);

        SetStatus(StringLookup.alk(-374441861));
        // month and year now hold the current calendar month from the system clock, no longer the
        // selected period, and are concatenated into the command text.
        month = DateTime.Now.Month;
        year = DateTime.Now.Year;
        sql = string.Concat(new object[] { StringLookup.alk(-374441890), month, StringLookup.alk(-374442077),
                                           year, StringLookup.alk(-374442053) });
        dataAccess.uf(sql);
        ExecuteStep(StringLookup.alk(-374442062), StringLookup.alk(-374442001), ref log, ref errors);

        SetStatus(StringLookup.alk(-374450258));
        // On success the stored period becomes the month after the selected one: closing month 12
        // of year Y stores month 1 of Y+1, and the next closing must then be started with Y+1 in
        // the year box.
        SaveCurrentPeriod(nextPeriod, ref log, ref errors);

        // Same hand-off as in RunCurrentPeriodProcess: the log is stored first, then the blocking
        // Invoke runs OnProcessFinished.
        processLog = log;
        if (base.InvokeRequired) {
            base.Invoke(finishHandler);
        }
    }
    //================================================================
    private void SetStatus(string text)
    {
        // From a worker thread the method re-enters itself through Invoke with the text as its one
        // argument, so the label is only touched on the UI thread; the worker waits until that is
        // done.
        if (statusLabel.InvokeRequired) {
            StatusHandler handler = new StatusHandler(SetStatus);
            object[] args = new object[1];
            args[0] = text;
            base.Invoke(handler, args);
        } else {
            statusLabel.Text = text;
            // Forces an immediate repaint instead of waiting for the next paint message.
            this.Refresh();
        }
    }
    //================================================================
    private void OnProcessFinished()
    {
        // Runs on the UI thread through finishHandler and undoes what ProcessButton_Click did
        // before starting the thread: buttons enabled, marquee stopped, log button shown.
        closeButton.Enabled = true;
        processButton.Enabled = true;
        browseButton.Enabled = true;

        progressBar.Properties.Stopped = true;
        logButton.Visible = true;

        // Cleared before the message box, so once the box is closed the form can be closed again.
        isProcessing = false;

        MessageBox.Show(this, StringLookup.alk(-374495661), AppInfo.ezh,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.Refresh();
    }
    //================================================================
    #region EVENT HANDLERS
    private void MonthlyReportForm_Load(object sender, EventArgs e)
    {
        // All runtime setup of the controls happens on Load, after the constructor.
        InitializeFormState();
    }
    //================================================================
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        string fileName = string.Empty;

        // Cleared first, so a cancelled dialog leaves FileName empty and the text box below keeps
        // its old value; the dialog result itself is not checked.
        backupSaveFileDialog.FileName = string.Empty;
        backupSaveFileDialog.Title = StringLookup.alk(-374491053);
        backupSaveFileDialog.Filter = StringLookup.alk(-374491215);
        backupSaveFileDialog.ShowDialog();

        if ((!backupSaveFileDialog.FileName.Trim().Equals(string.Empty)))
        {
            fileName = backupSaveFileDialog.FileName.Trim();
            backupFileTextEdit.Text = fileName;
        }
    }
    //================================================================
    private void ProcessButton_Click(object sender, EventArgs e)
    {
        string status = string.Empty;
        string message = string.Empty;

        DialogResult answer;

        // Month-closing branch; any other EditValue takes the current-period branch below.
        if (modeRadioGroup.EditValue.Equals(StringLookup.alk(-374586809)))
        {
            // Each failed check shows a message, sets a status text and returns with isProcessing
            // false, before any part of the UI is locked.
            if ((backupFileTextEdit.Text.Trim().Equals(string.Empty)))
            {
                message = StringLookup.alk(-374491247);
                MessageBox.Show(message, AppInfo.ezh,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                status = StringLookup.alk(-374491175);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            if (monthComboBox.Text.Trim().Equals(string.Empty))
            {
                message = StringLookup.alk(-374442041);
                MessageBox.Show(message, AppInfo.ezh,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                status = StringLookup.alk(-374442179);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            // The year box must show the year stored in AppSettings.bux: with bux equal to Y, a
            // year box showing Y+1 is rejected.
            if ((!AppSettings.bux.ToString().Equals(yearSpinEdit.Text)))
            {
                message = StringLookup.alk(-374442239);
                MessageBox.Show(message, AppInfo.ezh,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                status = StringLookup.alk(-374442128);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            // Month and year are both taken from the controls for the comparison below.
            int month = qc.wlv(monthComboBox.Text);
            int year = Convert.ToInt32(yearSpinEdit.EditValue);

            // A month before the stored period is rejected, while the stored month itself and any
            // later month are accepted. With stored month 5, month 4 of the same year is refused
            // and months 5 and 7 pass.
            DateTime selectedPeriod = new DateTime(year, month, 1);

            if ((selectedPeriod < GetCurrentPeriod()))
            {
                // The message names the stored month through qc.tcb and the stored year.
                message = string.Concat(StringLookup.alk(-374442329), qc.tcb(AppSettings.buu),
                                        StringLookup.alk(-374584579), AppSettings.buv.ToString(),
                                        StringLookup.alk(-374442351));

                MessageBox.Show(message, AppInfo.ezh,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                status = StringLookup.alk(-374442264);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            message = StringLookup.alk(-374495756);
            answer = MessageBox.Show(message, AppInfo.ezh,
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);
            if (answer == DialogResult.No)
            {
                status = StringLookup.alk(-374496065);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            // CheckExistingPeriod runs only after the user has confirmed; it shows its own list
            // when it returns 2, and any other value lets the closing start.
            if (CheckExistingPeriod() == 2) {
                status = StringLookup.alk(-374496065);
                SetStatus(status);
                isProcessing = false; return;
            }

            // The UI is locked before the thread starts, so a second click cannot start another
            // job on the same dataAccess.
            isProcessing = true;
            logButton.Visible = false;

            closeButton.Enabled = false;
            processButton.Enabled = false;
            browseButton.Enabled = false;

            progressBar.Properties.Stopped = false;

            // A new Thread is a foreground thread by default, so the process stays alive until the
            // job returns.
            workerThread = new Thread(new ThreadStart(RunMonthClosing));
            workerThread.Start();
        }
        else
        {
            // The current-period branch checks only the backup file and the confirmation; it has
            // no period checks and no CheckExistingPeriod.
            if ((backupFileTextEdit.Text.Trim().Equals(string.Empty)))
            {
                message = StringLookup.alk(-374491247);
                MessageBox.Show(message, AppInfo.ezh,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                status = StringLookup.alk(-374491175);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            message = StringLookup.alk(-374495756);
            answer = MessageBox.Show(message, AppInfo.ezh,
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);
            if (answer == DialogResult.No)
            {
                status = StringLookup.alk(-374496065);
                SetStatus(status);
                isProcessing = false;
                return;
            }

            isProcessing = true;
            logButton.Visible = false;

            closeButton.Enabled = false;
            processButton.Enabled = false;
            browseButton.Enabled = false;

            progressBar.Properties.Stopped = false;

            // Same start sequence as the closing branch, with RunCurrentPeriodProcess as the
            // worker.
            workerThread = new Thread(new ThreadStart(RunCurrentPeriodProcess));
            workerThread.Start();
        }
    }
    //================================================================
    private void LogButton_Click(object sender, EventArgs e)
    {
        // Shows the log of the last finished run in a modal MessageForm.
        MessageForm logForm = new MessageForm(StringLookup.alk(-374491331), processLog);
        logForm.ShowDialog();
    }
    //================================================================
    private void MonthlyReportForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // While a job runs the form may not close, so the controls and handle that the worker
        // reaches through Invoke stay in place.
        if (isProcessing) { e.Cancel = true; return; }
        // Only drops the reference; it does not stop any thread.
        workerThread = null;
    }
    //================================================================
    private void YearSpinEdit_EditValueChanged(object sender, EventArgs e)
    {
        // Both pickers lead to the same update, so the day count follows either change.
        UpdateDaysInMonth();
    }
    //================================================================
    private void MonthComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateDaysInMonth();
    }
    //================================================================
    private void UpdateDaysInMonth()
    {
        // Day count of the picked month; a month of 0 returns early, since DateTime.DaysInMonth
        // would throw for it. February gives 29 in a leap year and 28 otherwise.
        int year = Convert.ToInt32(yearSpinEdit.EditValue);
        int month = qc.wlv(monthComboBox.Text);

        if (month.Equals(0)) { return; }

        int days = DateTime.DaysInMonth(year, month);
        daysTextEdit.EditValue = days;
    }
    //================================================================
    private void ModeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        string text = string.Empty;
        // The same key as in ProcessButton_Click decides the mode; month closing enables the
        // pickers and shows alk(-374442300) as the description.
        if (modeRadioGroup.EditValue.Equals(StringLookup.alk(-374586809))) {
            monthComboBox.Enabled = true;
            yearSpinEdit.Enabled = true;
            text = StringLookup.alk(-374442300);
        } else {
            monthComboBox.Enabled = false;
            yearSpinEdit.Enabled = false;
            text = StringLookup.alk(-374496165);
        }

        descriptionLabel.Text = text;
    }
    //================================================================
    #endregion

    //================================================================
    protected override void Dispose(bool disposing)
    {
        // Standard designer disposal: the component container, when present, is released before
        // the base form.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //================================================================
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MonthlyReportForm));
        this.databaseTextEdit = new TextEdit();
        this.databaseLabel = new LabelControl();
        this.serverLabel = new LabelControl();
        this.serverTextEdit = new TextEdit();
        this.titleLabel = new LabelControl();
        this.descriptionLabel = new LabelControl();
        this.backupSaveFileDialog = new SaveFileDialog();
        this.progressBar = new MarqueeProgressBarControl();
        this.statusLabel = new LabelControl();
        this.backupFileLabel = new LabelControl();
        this.backupFileTextEdit = new TextEdit();
        this.backupNoteLabel = new LabelControl();
        this.browseButton = new SimpleButton();
        this.logButton = new SimpleButton();
        this.processButton = new SimpleButton();
        this.closeButton = new SimpleButton();
        this.periodLabel = new LabelControl();
        this.daysNoteLabel = new LabelControl();
        this.daysTextEdit = new TextEdit();
        this.monthComboBox = new ComboBoxEdit();
        this.monthSeparatorLabel = new LabelControl();
        this.monthLabel = new LabelControl();
        this.yearSpinEdit = new SpinEdit();
        this.modeRadioGroup = new RadioGroup();
        this.modeLabel = new LabelControl();
        this.modeSeparatorLabel = new LabelControl();
        ((ISupportInitialize)(this.databaseTextEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.serverTextEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((ISupportInitialize)(this.backupFileTextEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.daysTextEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.monthComboBox.Properties)).BeginInit();
        ((ISupportInitialize)(this.yearSpinEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.modeRadioGroup.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // databaseTextEdit
        //
        this.databaseTextEdit.Location = new Point(146, 201);
        this.databaseTextEdit.Name = StringLookup.alk(-374491275);
        this.databaseTextEdit.Properties.ReadOnly = true;
        this.databaseTextEdit.Size = new Size(244, 20);
        this.databaseTextEdit.TabIndex = 5;
        this.databaseTextEdit.TabStop = false;
        //
        // databaseLabel
        //
        this.databaseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.databaseLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.databaseLabel.Location = new Point(31, 204);
        this.databaseLabel.Name = StringLookup.alk(-374583815);
        this.databaseLabel.Size = new Size(109, 13);
        this.databaseLabel.TabIndex = 4;
        this.databaseLabel.Text = StringLookup.alk(-374491323);
        //
        // serverLabel
        //
        this.serverLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.serverLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.serverLabel.Location = new Point(31, 178);
        this.serverLabel.Name = StringLookup.alk(-374584007);
        this.serverLabel.Size = new Size(109, 13);
        this.serverLabel.TabIndex = 2;
        this.serverLabel.Text = StringLookup.alk(-374491477);
        //
        // serverTextEdit
        //
        this.serverTextEdit.Location = new Point(146, 175);
        this.serverTextEdit.Name = StringLookup.alk(-374491469);
        this.serverTextEdit.Properties.ReadOnly = true;
        this.serverTextEdit.Size = new Size(244, 20);
        this.serverTextEdit.TabIndex = 3;
        this.serverTextEdit.TabStop = false;
        //
        // titleLabel
        //
        this.titleLabel.Appearance.Font = new Font(StringLookup.alk(-374583713), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.titleLabel.Location = new Point(12, 12);
        this.titleLabel.Name = StringLookup.alk(-374584047);
        this.titleLabel.Size = new Size(448, 19);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = StringLookup.alk(-374496016);
        //
        // descriptionLabel
        //
        this.descriptionLabel.Appearance.Font = new Font(StringLookup.alk(-374583713), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.descriptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new Point(12, 83);
        this.descriptionLabel.Name = StringLookup.alk(-374597061);
        this.descriptionLabel.Size = new Size(462, 86);
        this.descriptionLabel.TabIndex = 1;
        this.descriptionLabel.Text = StringLookup.alk(-374491409);
        //
        // progressBar
        //
        this.progressBar.EditValue = 0;
        this.progressBar.Location = new Point(65, 414);
        this.progressBar.Name = StringLookup.alk(-374491401);
        this.progressBar.Size = new Size(353, 18);
        this.progressBar.TabIndex = 12;
        //
        // statusLabel
        //
        this.statusLabel.Appearance.Font = new Font(StringLookup.alk(-374583713), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.statusLabel.Location = new Point(41, 391);
        this.statusLabel.Name = StringLookup.alk(-374491447);
        this.statusLabel.Size = new Size(403, 18);
        this.statusLabel.TabIndex = 11;
        this.statusLabel.Text = StringLookup.alk(-374586280);
        //
        // backupFileLabel
        //
        this.backupFileLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.backupFileLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.backupFileLabel.Location = new Point(41, 310);
        this.backupFileLabel.Name = StringLookup.alk(-374572992);
        this.backupFileLabel.Size = new Size(85, 13);
        this.backupFileLabel.TabIndex = 7;
        this.backupFileLabel.Text = StringLookup.alk(-374539909);
        //
        // backupFileTextEdit
        //
        this.backupFileTextEdit.Location = new Point(132, 307);
        this.backupFileTextEdit.Name = StringLookup.alk(-374539925);
        this.backupFileTextEdit.Properties.ReadOnly = true;
        this.backupFileTextEdit.Size = new Size(244, 20);
        this.backupFileTextEdit.TabIndex = 8;
        this.backupFileTextEdit.TabStop = false;
        //
        // backupNoteLabel
        //
        this.backupNoteLabel.Appearance.Font = new Font(StringLookup.alk(-374583713), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.backupNoteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.backupNoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.backupNoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.backupNoteLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.backupNoteLabel.Location = new Point(12, 282);
        this.backupNoteLabel.Name = StringLookup.alk(-374584190);
        this.backupNoteLabel.Size = new Size(467, 19);
        this.backupNoteLabel.TabIndex = 6;
        this.backupNoteLabel.Text = StringLookup.alk(-374496047);
        //
        // browseButton
        //
        this.browseButton.Image = ImageResources.GetImage065();
        this.browseButton.Location = new Point(382, 305);
        this.browseButton.Name = StringLookup.alk(-374491433);
        this.browseButton.Size = new Size(78, 24);
        this.browseButton.TabIndex = 9;
        this.browseButton.Text = StringLookup.alk(-374489191);
        this.browseButton.Click += new EventHandler(this.BrowseButton_Click);
        //
        // logButton
        //
        this.logButton.Image = ImageResources.GetImage089();
        this.logButton.Location = new Point(249, 452);
        this.logButton.Name = StringLookup.alk(-374535258);
        this.logButton.Size = new Size(127, 25);
        this.logButton.TabIndex = 13;
        this.logButton.Text = StringLookup.alk(-374535240);
        this.logButton.Visible = false;
        this.logButton.Click += new EventHandler(this.LogButton_Click);
        //
        // processButton
        //
        this.processButton.Appearance.Font = new Font(StringLookup.alk(-374583713), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.processButton.Appearance.Options.UseFont = true;
        this.processButton.Image = ImageResources.GetImage143();
        this.processButton.Location = new Point(193, 339);
        this.processButton.Name = StringLookup.alk(-374482184);
        this.processButton.Size = new Size(95, 32);
        this.processButton.TabIndex = 10;
        this.processButton.Text = StringLookup.alk(-374547986);
        this.processButton.Click += new EventHandler(this.ProcessButton_Click);
        //
        // closeButton
        //
        this.closeButton.DialogResult = DialogResult.Cancel;
        this.closeButton.Image = ((Image)(resources.GetObject(StringLookup.alk(-374574413))));
        this.closeButton.Location = new Point(382, 452);
        this.closeButton.Name = StringLookup.alk(-374574434);
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 14;
        this.closeButton.Text = StringLookup.alk(-374582789);
        //
        // periodLabel
        //
        this.periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.periodLabel.Location = new Point(308, 12);
        this.periodLabel.Name = StringLookup.alk(-374597051);
        this.periodLabel.Size = new Size(158, 13);
        this.periodLabel.TabIndex = 70;
        this.periodLabel.Text = StringLookup.alk(-374586280);
        //
        // daysNoteLabel
        //
        this.daysNoteLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.daysNoteLabel.Location = new Point(209, 253);
        this.daysNoteLabel.Name = StringLookup.alk(-374602483);
        this.daysNoteLabel.Size = new Size(258, 13);
        this.daysNoteLabel.TabIndex = 81;
        this.daysNoteLabel.Text = StringLookup.alk(-374442555);
        //
        // daysTextEdit
        //
        this.daysTextEdit.Location = new Point(209, 227);
        this.daysTextEdit.Name = StringLookup.alk(-374442739);
        this.daysTextEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        this.daysTextEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.daysTextEdit.Properties.ReadOnly = true;
        this.daysTextEdit.Size = new Size(46, 20);
        this.daysTextEdit.TabIndex = 80;
        this.daysTextEdit.TabStop = false;
        //
        // monthComboBox
        //
        this.monthComboBox.Location = new Point(261, 227);
        this.monthComboBox.Name = StringLookup.alk(-374442724);
        this.monthComboBox.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.monthComboBox.Properties.DropDownRows = 12;
        this.monthComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.monthComboBox.Properties.ValidateOnEnterKey = true;
        this.monthComboBox.Size = new Size(129, 20);
        this.monthComboBox.TabIndex = 78;
        this.monthComboBox.SelectedIndexChanged += new EventHandler(this.MonthComboBox_SelectedIndexChanged);
        //
        // monthSeparatorLabel
        //
        this.monthSeparatorLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.monthSeparatorLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.monthSeparatorLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.monthSeparatorLabel.Location = new Point(186, 227);
        this.monthSeparatorLabel.Name = StringLookup.alk(-374599259);
        this.monthSeparatorLabel.Size = new Size(17, 20);
        this.monthSeparatorLabel.TabIndex = 77;
        this.monthSeparatorLabel.Text = StringLookup.alk(-374582896);
        //
        // monthLabel
        //
        this.monthLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.monthLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.monthLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.monthLabel.Location = new Point(5, 227);
        this.monthLabel.Name = StringLookup.alk(-374573310);
        this.monthLabel.Size = new Size(181, 20);
        this.monthLabel.TabIndex = 76;
        this.monthLabel.Text = StringLookup.alk(-374442646);
        //
        // yearSpinEdit
        //
        this.yearSpinEdit.EditValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        this.yearSpinEdit.Location = new Point(396, 227);
        this.yearSpinEdit.Name = StringLookup.alk(-374442683);
        this.yearSpinEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.yearSpinEdit.Properties.DisplayFormat.FormatString = StringLookup.alk(-374554577);
        this.yearSpinEdit.Properties.Mask.EditMask = StringLookup.alk(-374554577);
        this.yearSpinEdit.Properties.MaxLength = 4;
        this.yearSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2100,
            0,
            0,
            0});
        this.yearSpinEdit.Properties.MinValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        this.yearSpinEdit.Size = new Size(57, 20);
        this.yearSpinEdit.TabIndex = 79;
        this.yearSpinEdit.EditValueChanged += new EventHandler(this.YearSpinEdit_EditValueChanged);
        //
        // modeRadioGroup
        //
        this.modeRadioGroup.EditValue = StringLookup.alk(-374582303);
        this.modeRadioGroup.Location = new Point(146, 39);
        this.modeRadioGroup.Name = StringLookup.alk(-374442669);
        this.modeRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
        this.modeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        this.modeRadioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
        this.modeRadioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(StringLookup.alk(-374582303), StringLookup.alk(-374442843))});
        this.modeRadioGroup.Size = new Size(328, 23);
        this.modeRadioGroup.TabIndex = 84;
        this.modeRadioGroup.SelectedIndexChanged += new EventHandler(this.ModeRadioGroup_SelectedIndexChanged);
        //
        // modeLabel
        //
        this.modeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.modeLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.modeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.modeLabel.Location = new Point(9, 40);
        this.modeLabel.Name = StringLookup.alk(-374442771);
        this.modeLabel.Size = new Size(118, 20);
        this.modeLabel.TabIndex = 82;
        this.modeLabel.Text = StringLookup.alk(-374442760);
        //
        // modeSeparatorLabel
        //
        this.modeSeparatorLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.modeSeparatorLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.modeSeparatorLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.modeSeparatorLabel.Location = new Point(133, 40);
        this.modeSeparatorLabel.Name = StringLookup.alk(-374510144);
        this.modeSeparatorLabel.Size = new Size(17, 20);
        this.modeSeparatorLabel.TabIndex = 83;
        this.modeSeparatorLabel.Text = StringLookup.alk(-374582896);
        //
        // MonthlyReportForm
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(486, 493);
        this.Controls.Add(this.modeRadioGroup);
        this.Controls.Add(this.modeLabel);
        this.Controls.Add(this.modeSeparatorLabel);
        this.Controls.Add(this.daysNoteLabel);
        this.Controls.Add(this.daysTextEdit);
        this.Controls.Add(this.monthComboBox);
        this.Controls.Add(this.monthSeparatorLabel);
        this.Controls.Add(this.monthLabel);
        this.Controls.Add(this.yearSpinEdit);
        this.Controls.Add(this.periodLabel);
        this.Controls.Add(this.backupNoteLabel);
        this.Controls.Add(this.backupFileLabel);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.backupFileTextEdit);
        this.Controls.Add(this.logButton);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.serverLabel);
        this.Controls.Add(this.serverTextEdit);
        this.Controls.Add(this.databaseLabel);
        this.Controls.Add(this.databaseTextEdit);
        this.Controls.Add(this.processButton);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject(StringLookup.alk(-374584068))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.alk(-374442809);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringLookup.alk(-374442797);
        this.FormClosing += new FormClosingEventHandler(this.MonthlyReportForm_FormClosing);
        this.Load += new EventHandler(this.MonthlyReportForm_Load);
        ((ISupportInitialize)(this.databaseTextEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.serverTextEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((ISupportInitialize)(this.backupFileTextEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.daysTextEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.monthComboBox.Properties)).EndInit();
        ((ISupportInitialize)(this.yearSpinEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.modeRadioGroup.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    //================================================================
    private delegate void StatusHandler(string text);
    /// <summary>
    /// Parameterless delegate type of finishHandler; StatusHandler above carries the text when
    /// SetStatus re-enters itself through Invoke.
    /// </summary>
    private delegate void ActionHandler();
    //================================================================
}

/*
 * Runs a period-closing job against the database on a background thread, driven from a Windows
 * Forms dialog. ApplyButton_Click checks the target path and the stored server year, opens a
 * DbSession2, disables the inputs and starts RunReset on a new thread. RunReset walks a fixed
 * sequence of steps: a backup call, an optional month replay, table copies, row inserts, many
 * single commands and a balance pass. It reports progress through SetStatus and collects a text
 * log as it goes. Depending on the step, a failure either ends the whole run or is only logged.
 * Before each Invoke, the worker hands results to the UI thread through the shared reportText
 * field, and the form refuses to close until allowClose is set.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed partial class ExportForm : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Opened anew in ApplyButton_Click for each run. RunReset builds its local runner on it, so a
    /// run only starts after hou(false) has returned 0.
    /// </summary>
    private DbSession2 session;
    /// <summary>
    /// Built on ConnectionSettings.wgc rather than on session. Most commands in RunReset go through
    /// this object, while the per-row inserts use the session-bound runner.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Holds the thread that runs RunReset. Nothing in this form waits on it, and FormClosing only
    /// drops the reference.
    /// </summary>
    private System.Threading.Thread worker;
    /// <summary>
    /// The worker writes this just before each Invoke, and the UI-side callbacks and
    /// ReportButton_Click read it. It holds backup output, a partial log or the full log, depending
    /// on where the run stopped.
    /// </summary>
    private string reportText = string.Empty;
    private UiAction finishAction;
    private LookupBinder lookupBinder;
    private RecordRepository repository;
    /// <summary>
    /// Checked in ExportForm_FormClosing, where any close attempt is cancelled while this is false.
    /// Only CloseButton_Click sets it to true, and InitializeView resets it to false.
    /// </summary>
    private bool allowClose;
    /// <summary>
    /// Set true only at the very end of RunReset, even when errors were logged, and cleared when a
    /// new run starts. CloseButton_Click uses it to decide whether to exit the whole application.
    /// </summary>
    private bool completed;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private DevExpress.XtraEditors.LabelControl lcFileLocation;
    private DevExpress.XtraEditors.LabelControl lcTargetPath;
    private DevExpress.XtraEditors.SimpleButton btnFileLocation;
    /// <summary>
    /// Read-only in InitializeComponent, so BrowseButton_Click is the only way it gets a value. An
    /// empty value stops ApplyButton_Click before any work starts.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit txtTargetPath;
    private DevExpress.XtraEditors.SimpleButton btnReport;
    private DevExpress.XtraEditors.LabelControl lcMessage;
    private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
    private DevExpress.XtraEditors.LabelControl lcInfo;
    private DevExpress.XtraEditors.LabelControl lcDesc;
    private DevExpress.XtraEditors.LabelControl lcPort;
    /// <summary>
    /// Filled from AppSettings.csu and read-only. Its trimmed text is spliced into the command
    /// string built for the first step of RunReset.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit txtPgPassword;
    private DevExpress.XtraEditors.LabelControl lcUid;
    private DevExpress.XtraEditors.TextEdit txtUid;
    private DevExpress.XtraEditors.SimpleButton btnApply;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.LabelControl lcNewDir;
    private DevExpress.XtraEditors.LabelControl lcNewPath;
    private DevExpress.XtraEditors.LabelControl lcAccPeriod;
    /// <summary>
    /// Read through ValueConverter.ypy in GetSelectedPeriod and BuildPeriodKey. It is disabled
    /// during a run, so every read inside RunReset sees the same month.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit ceAccPeriodMonth;
    private DevExpress.XtraEditors.SpinEdit seAccPeriodYear;
    private DevExpress.XtraEditors.LabelControl lcDesc2;
    /// <summary>
    /// When checked, RunReset replays month updates from the stored start period up to today's
    /// month before any table is copied. ApplyButton_Click ticks it itself when the stored server
    /// year is behind the current year.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit ceReset;
    private DevExpress.XtraEditors.LabelControl lcService;

    public ExportForm() {
        this.InitializeComponent();
        // queryRunner and repository share ConnectionSettings.wgc, while the session-bound runner
        // is only created inside RunReset once a session exists.
        this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
        this.lookupBinder = new LookupBinder();
        this.repository = new RecordRepository(ConnectionSettings.wgc);
        this.finishAction = new UiAction(this.OnRunFinished);
    }

    /// <summary>
    /// Builds the first day of month AppSettings.crz in year AppSettings.csa. RunReset overwrites
    /// both fields near its end after a successful move, so a call made before that step and one
    /// made after return different dates.
    /// </summary>
    private DateTime GetPeriodStart() {
        return new DateTime(AppSettings.csa, AppSettings.crz, 1);
    }

    /// <summary>
    /// Returns the first day of month AppSettings.csd in a year derived from AppSettings.csc and
    /// today. The initial DateTime.Now is replaced in every branch, so the time of day never
    /// reaches the result.
    /// </summary>
    private DateTime GetServerPeriodStart() {
        DateTime now = DateTime.Now;
        if (AppSettings.csc == DateTime.Now.Year) {
            now = new DateTime(AppSettings.csc, AppSettings.csd, 1);
        } else if (AppSettings.csc > DateTime.Now.Year) {
            int num2 = AppSettings.csc - DateTime.Now.Year;
            now = new DateTime(AppSettings.csc - num2, AppSettings.csd, 1);
        } else if (AppSettings.csc < DateTime.Now.Year) {
            int num = DateTime.Now.Year - AppSettings.csc;
            now = new DateTime(DateTime.Now.Year - num, AppSettings.csd, 1);
        }
        return now;
    }

    /// <summary>
    /// Reads the month by passing the combo's text through ValueConverter.ypy, and the year from
    /// the spin editor's Value. A null EditValue throws on ToString. The result is always day 1 of
    /// that month.
    /// </summary>
    private DateTime GetSelectedPeriod() {
        int num = ValueConverter.ypy(this.ceAccPeriodMonth.EditValue.ToString());
        return new DateTime(Convert.ToInt32(this.seAccPeriodYear.Value), num, 1);
    }

    private string BuildPeriodKey() {
        // Pads the month to two digits, so month 3 becomes "03" and the key reads the year text, a
        // slash, "03", then the fixed suffix. The year is taken from the EditValue text, not from
        // Value.
        int num = ValueConverter.ypy(this.ceAccPeriodMonth.EditValue.ToString());
        return this.seAccPeriodYear.EditValue.ToString() + "/" + num.ToString("00") + StringTable.goq(-1823233940);
    }

    private string GetPeriodCommand() {
        // AppSettings.crw is concatenated into the command text here. RunReset also passes it to
        // Math.Round as the number of decimals.
        return "Introducing new prices GST-" + AppSettings.crw.ToString() + StringTable.goq(-1823246163);
    }

    /// <summary>
    /// Runs from the Load handler. It sets the editor defaults and the labels before the user can
    /// press Apply.
    /// </summary>
    private void InitializeView() {
        this.allowClose = false;
        string str = string.Empty;
        string str2 = string.Empty;
        str = "Please Input Server IP Address , Path and Password to Backup Side Please Click Backup Button ";
        str2 = "Click Apply Button To Change Your Service Setting";
        ValueConverter.aas(this.ceAccPeriodMonth);
        // The period editors default to today's month and year, not to the stored period in
        // AppSettings.csa and crz. The user has to move them to choose another month.
        this.seAccPeriodYear.Value = DateTime.Today.Year;
        this.ceAccPeriodMonth.EditValue = ValueConverter.aat(DateTime.Today.Month);
        this.lcInfo.Text = str;
        // Shows the stored period start as yyyyMM. For example, month 7 shows the four-digit year
        // followed by "07".
        this.lcNewPath.Text = "New Name - " + this.GetPeriodStart().ToString("yyyyMM");
        this.lcDesc2.Text = str2;
        this.lcMessage.Text = "...";
        // Both boxes are read-only, so these settings values are exactly what RunReset later reads
        // from them when it builds its first command.
        this.txtPgPassword.EditValue = AppSettings.csu;
        this.txtUid.EditValue = AppSettings.cst;
        // The marquee stays stopped until ApplyButton_Click starts a run. It is stopped again in
        // OnRunFinished and ShowResult.
        this.progressBar.Properties.Stopped = true;
        this.btnReport.Visible = false;
    }

    /// <summary>
    /// Runs on the worker thread and performs every step in a fixed order, with each status change
    /// going through SetStatus and each result appended to log. Steps whose return code is checked
    /// for a value above 0 end the run: they store log in reportText and invoke one of state's
    /// callbacks. Steps wrapped in try/catch only add to state.ErrorCount and the log and let the
    /// next step run.
    /// </summary>
    private void RunReset() {
        RunState state = new RunState {
            Owner = this
        };
        // runner is bound to the session opened in ApplyButton_Click. The per-row inserts of the
        // first two copy blocks and two later commands use runner, and everything else goes
        // through this.queryRunner.
        QueryRunner runner = new QueryRunner(this.session);
        string processOutput = null;
        state.LastError = string.Empty;
        string log = string.Empty;
        string result = string.Empty;
        string command = string.Empty;
        state.ErrorCount = 0;
        int failures = 0;
        string status = string.Empty;
        string progressPath = string.Empty;
        string backupPath = string.Empty;
        string sourceTable = string.Empty;
        string targetTable = string.Empty;
        string script = string.Empty;
        state.StatusText = string.Empty;
        // Captured once and bound to every date parameter of the copy queries and to three dates
        // in the settings command. All of them therefore carry the same timestamp, even though the
        // run takes time.
        DateTime now = DateTime.Now;
        // The period chosen in the editors, read once. It stamps the inserted rows and dates the
        // balance pass, the later period step and the final move of AppSettings.
        DateTime period = this.GetSelectedPeriod();
        // Only the exact value "direct" selects the first pair of paths. "indirect" and any other
        // value, including an empty one, get the same second pair.
        string mode = ConnectionSettings.wgd();
        if (mode.Equals("direct")) {
            progressPath = Application.StartupPath + StringTable.goq(-1823427908);
            backupPath = Application.StartupPath + StringTable.goq(-1823231964);
        } else if (mode.Equals("indirect")) {
            progressPath = Application.StartupPath + StringTable.goq(-1823427216);
            backupPath = Application.StartupPath + StringTable.goq(-1823231994);
        } else {
            progressPath = Application.StartupPath + StringTable.goq(-1823427216);
            backupPath = Application.StartupPath + StringTable.goq(-1823231994);
        }
        status = StringTable.goq(-1823231747);
        this.SetStatus(status);
        // PGPASSWORD is the environment variable that PostgreSQL client programs read. It is set
        // on this process only around the aas call and emptied straight after, so it is present
        // only while that call runs.
        Environment.SetEnvironmentVariable("PGPASSWORD", AppSettings.csr);
        // Joins the trimmed text of txtPgPassword, txtTargetPath and txtUid with AppSettings.csq,
        // css and crq between fixed fragments. ApplyButton_Click has already rejected a blank
        // target path by this point.
        string backupCommand = StringTable.goq(-1823427146) + this.txtPgPassword.Text.Trim() + StringTable.goq(-1823427168) + AppSettings.csq.ToString() + StringTable.goq(-1823427181) + AppSettings.css + StringTable.goq(-1823231783) + this.txtTargetPath.Text.Trim() + StringTable.goq(-1823231836) + AppSettings.crq + this.txtUid.Text.Trim() + StringTable.goq(-1823355561);
        // processOutput and result come back by reference, but only result is examined afterwards.
        ValueConverter.aas(progressPath, backupPath, backupCommand, ref processOutput, ref result);
        Environment.SetEnvironmentVariable("PGPASSWORD", string.Empty);
        // ErrorCount starts at 1 when a marker text appears in result and at 0 when it is absent,
        // and later failures add to this starting value.
        state.ErrorCount = (result.IndexOf(StringTable.goq(-1823251201)) >= 0) ? 1 : 0;
        // On the worker thread InvokeRequired is true, so the backup output is shown through
        // state.gtj on the UI thread. There is no return here: the run carries on whatever the
        // output contained.
        if (base.InvokeRequired) {
            this.reportText = result;
            base.Invoke(new UiAction(state.gtj));
        }
        status = StringTable.goq(-1823231872);
        this.SetStatus(status);
        log += StringTable.goq(-1823251221);
        if (this.ceReset.Checked) {
            // The replay starts at the stored period (AppSettings.crz of AppSettings.csa) and ends
            // at today's month. It is not tied to the period chosen in the editors.
            int startMonth = AppSettings.crz;
            int startYear = AppSettings.csa;
            // A null page value converts to 0 through Convert.ToInt32. Since no month from 1
            // upward equals 0, no month totals are then processed.
            int closingMonth = Convert.ToInt32(PageCache.GetPage(StringTable.goq(-1823392767)));
            // The ToString and Convert round trip returns the same integers as DateTime.Now.Year
            // and Month.
            int currentYear = Convert.ToInt32(DateTime.Now.Year.ToString());
            int currentMonth = Convert.ToInt32(DateTime.Now.Month.ToString());
            status = StringTable.goq(-1823251263);
            this.SetStatus(status);
            MonthlyReportJob job = new MonthlyReportJob();
            // The inner loop advances the year itself. At month 12 of an earlier year it sets
            // month to 0 and bumps year, so the next pass handles month 1 without leaving the
            // loop. Example: starting at month 11 last year with today in month 2, it runs 11 and
            // 12 of last year, then 1 and 2 of this year, and stops at 2.
            for (int year = startYear; year <= currentYear; year++) {
                for (int month = startMonth; month <= 12; month++) {
                    PageRequest request = new PageRequest {
                        Run = state
                    };
                    // A result above 0 from ExecuteMonthUpdates is a failure. The error text goes
                    // to reportText, request.gte is invoked, and the run ends before any table is
                    // copied.
                    if (job.ExecuteMonthUpdates(month, year, out request.ErrorText) > 0) {
                        request.Run.StatusText = StringTable.goq(-1823251291);
                        if (base.InvokeRequired) {
                            this.reportText = request.ErrorText;
                            base.Invoke(new UiAction(request.gte));
                        }
                        return;
                    }
                    // Totals are processed only for the closing month of years before the current
                    // one. A closing month in the current year is never processed here.
                    if ((month == closingMonth) && (year < currentYear)) {
                        ErrorReport report = new ErrorReport {
                            Request = request
                        };
                        // A failure here ends the run through report.gtb. Months after the failed
                        // one are not replayed.
                        if (job.ProcessMonthTotals(closingMonth, year, out report.ErrorMessage) > 0) {
                            report.Request.Run.StatusText = StringTable.goq(-1823251291);
                            if (base.InvokeRequired) {
                                this.reportText = report.ErrorMessage;
                                base.Invoke(new UiAction(report.gtb));
                            }
                            return;
                        }
                    }
                    // The rollover only happens while year is behind currentYear. In the current
                    // year the loop ends at currentMonth instead.
                    if ((month == 12) && (year < currentYear)) {
                        month = 0;
                        year++;
                    }
                    // Reaching today's month clears that month's status and sets month to 13,
                    // which ends the inner loop. The outer year++ then passes currentYear, so the
                    // outer loop ends too.
                    if (((startYear == currentYear) && (month == currentMonth)) || ((year == currentYear) && (month == currentMonth))) {
                        job.ClearMonthStatus(month, year);
                        month = 13;
                    }
                }
            }
            status = StringTable.goq(-1823250588);
            this.SetStatus(status);
            log += StringTable.goq(-1823250640);
        }
        status = StringTable.goq(-1823250661);
        this.SetStatus(status);
        // This copy pattern is used five times. ku builds a script from source and target with
        // leq. When zjy reports more than zero for the target, a command made of a fixed prefix
        // plus the target name is run with zjz first, and then the script itself runs.
        sourceTable = StringTable.goq(-1823256168);
        targetTable = StringTable.goq(-1823250434);
        ku copier = new ku(this.session, ku.kv.CopyTable);
        script = copier.leq(sourceTable, targetTable, true);
        if (this.queryRunner.zjy(targetTable) > 0) {
            this.queryRunner.ofu(StringTable.goq(-1823250478) + targetTable);
            this.queryRunner.zjz();
        }
        this.queryRunner.ofu(script);
        this.queryRunner.zjz();
        string tableLabel = StringTable.goq(-1823250496);
        status = StringTable.goq(-1823250504);
        this.SetStatus(status);
        // The query text is assembled around tableLabel. The parameter named by goq(-1823250378)
        // is bound to now before the rows are fetched.
        command = StringTable.goq(-1823250535) + tableLabel + StringTable.goq(-1823250360);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823250378), (object)now);
        DataTable rows = null;
        // A return above 0 from this overload stops the run. The error is logged, reportText takes
        // the whole log, state.gtk is invoked, and nothing after this step runs.
        if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref rows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823250410) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtk));
            }
            return;
        }
        failures = 0;
        // Each fetched row becomes one insert into targetTable through the session-bound runner. A
        // DataAccessException on one row is logged with its reference number and the loop
        // continues, while other exception types are not caught here.
        foreach (DataRow row in rows.Rows) {
            string refNumber = ValueConverter.yqk(row[StringTable.goq(-1823372220)]);
            runner.ofu(QueryRunner.CommandOption.Insert, targetTable);
            runner.ofv(StringTable.goq(-1823372220), (object)refNumber);
            runner.ofv(StringTable.goq(-1823373916), (object)ValueConverter.yqk(row[StringTable.goq(-1823221240)]));
            // Besides values copied from the row, each insert carries AppSettings.crt, a fixed
            // text, two zeros, a 1, the current time, period and AppContext.vur.
            runner.ofv(StringTable.goq(-1823374061), (object)AppSettings.crt);
            runner.ofv(StringTable.goq(-1823350179), (object)StringTable.goq(-1823384952));
            runner.ofv(StringTable.goq(-1823372230), ValueConverter.aas(row[StringTable.goq(-1823372230)]));
            runner.ofv(StringTable.goq(-1823250179), ValueConverter.aas(row[StringTable.goq(-1823250179)]));
            runner.ofv(StringTable.goq(-1823384202), (object)ValueConverter.yqk(row[StringTable.goq(-1823384202)]));
            runner.ofv(StringTable.goq(-1823345512), (object)ValueConverter.yqk(row[StringTable.goq(-1823345512)]));
            runner.ofv(StringTable.goq(-1823250222), (object)0);
            runner.ofv(StringTable.goq(-1823250240), (object)0);
            runner.ofv(StringTable.goq(-1823359819), (object)1);
            // Rounds to AppSettings.crw places, so with crw 2, 12.3456 becomes 12.35. crw must lie
            // between 0 and 15, or Math.Round throws ArgumentOutOfRangeException, which the catch
            // below does not handle.
            runner.ofv(StringTable.goq(-1823250250), (object)Math.Round(ValueConverter.yql(row[StringTable.goq(-1823250266)]), AppSettings.crw));
            runner.ofv(StringTable.goq(-1823342991), (object)DateTime.Now);
            runner.ofv(StringTable.goq(-1823256181), (object)period);
            runner.ofv(StringTable.goq(-1823373877), (object)AppContext.vur);
            try {
                runner.ofw();
            } catch (DataAccessException exception) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823250281) + refNumber + StringTable.goq(-1823397313) + exception.Message + StringTable.goq(-1823355094);
                failures++;
            }
        }
        // The success line is added only when no row failed. failures is reset before each loop,
        // so each block reports only on its own rows.
        if (failures == 0) {
            log += StringTable.goq(-1823249538);
        }
        status = StringTable.goq(-1823249570);
        this.SetStatus(status);
        // Repeats the first block's copy, query and insert sequence with other tables and another
        // label. Among the inserted values, only the fixed text for the goq(-1823350179) column
        // differs.
        sourceTable = StringTable.goq(-1823249630);
        targetTable = StringTable.goq(-1823249619);
        copier = new ku(this.session, ku.kv.CopyTable);
        script = copier.leq(sourceTable, targetTable, true);
        if (this.queryRunner.zjy(targetTable) > 0) {
            this.queryRunner.ofu(StringTable.goq(-1823250478) + targetTable);
            this.queryRunner.zjz();
        }
        this.queryRunner.ofu(script);
        this.queryRunner.zjz();
        string secondLabel = StringTable.goq(-1823249663);
        status = StringTable.goq(-1823249410);
        this.SetStatus(status);
        command = StringTable.goq(-1823249444) + secondLabel + StringTable.goq(-1823249010);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823250378), (object)now);
        DataTable secondRows = null;
        // A failed fetch here ends the run through state.gtl, with the log gathered so far.
        if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref secondRows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823249291) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtl));
            }
            return;
        }
        failures = 0;
        foreach (DataRow row in secondRows.Rows) {
            string refNumber = ValueConverter.yqk(row[StringTable.goq(-1823372220)]);
            runner.ofu(QueryRunner.CommandOption.Insert, targetTable);
            runner.ofv(StringTable.goq(-1823372220), (object)refNumber);
            runner.ofv(StringTable.goq(-1823373916), (object)ValueConverter.yqk(row[StringTable.goq(-1823221240)]));
            runner.ofv(StringTable.goq(-1823374061), (object)AppSettings.crt);
            runner.ofv(StringTable.goq(-1823350179), (object)StringTable.goq(-1823384217));
            runner.ofv(StringTable.goq(-1823372230), ValueConverter.aas(row[StringTable.goq(-1823372230)]));
            runner.ofv(StringTable.goq(-1823250179), ValueConverter.aas(row[StringTable.goq(-1823250179)]));
            runner.ofv(StringTable.goq(-1823384202), (object)ValueConverter.yqk(row[StringTable.goq(-1823384202)]));
            runner.ofv(StringTable.goq(-1823345512), (object)ValueConverter.yqk(row[StringTable.goq(-1823345512)]));
            runner.ofv(StringTable.goq(-1823250222), (object)0);
            runner.ofv(StringTable.goq(-1823250240), (object)0);
            runner.ofv(StringTable.goq(-1823359819), (object)1);
            runner.ofv(StringTable.goq(-1823250250), (object)Math.Round(ValueConverter.yql(row[StringTable.goq(-1823250266)]), AppSettings.crw));
            runner.ofv(StringTable.goq(-1823342991), (object)DateTime.Now);
            runner.ofv(StringTable.goq(-1823256181), (object)period);
            runner.ofv(StringTable.goq(-1823373877), (object)AppContext.vur);
            try {
                runner.ofw();
            } catch (DataAccessException exception) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823249343) + refNumber + StringTable.goq(-1823397313) + exception.Message + StringTable.goq(-1823355094);
                failures++;
            }
        }
        if (failures == 0) {
            log += StringTable.goq(-1823249367);
        }
        status = StringTable.goq(-1823249394);
        this.SetStatus(status);
        // Binds GetPeriodStart to the command from GetPeriodCommand. That date still reflects the
        // stored period, because AppSettings.csa and crz are only replaced near the end of the
        // run.
        command = this.GetPeriodCommand();
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823249199), (object)this.GetPeriodStart());
        DataTable periodRows = null;
        // periodRows is kept after this step. The header totals and the line items further down
        // are built from these rows rather than from a fresh query.
        if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref periodRows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823249187) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtm));
            }
            return;
        }
        status = StringTable.goq(-1823249236);
        this.SetStatus(status);
        sourceTable = StringTable.goq(-1823248526);
        targetTable = StringTable.goq(-1823248543);
        copier = new ku(this.session, ku.kv.CopyTable);
        script = copier.leq(sourceTable, targetTable, true);
        if (this.queryRunner.zjy(targetTable) > 0) {
            this.queryRunner.ofu(StringTable.goq(-1823250478) + targetTable);
            this.queryRunner.zjz();
        }
        this.queryRunner.ofu(script);
        this.queryRunner.zjz();
        // selectedPeriod is written into the goq(-1823372230) column of every price line inserted
        // below.
        DateTime selectedPeriod = this.GetSelectedPeriod();
        tableLabel = StringTable.goq(-1823248551);
        status = StringTable.goq(-1823248591);
        this.SetStatus(status);
        command = StringTable.goq(-1823248623) + tableLabel + StringTable.goq(-1823248882);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823250378), (object)now);
        DataTable priceRows = null;
        if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref priceRows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272473) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtn));
            }
            return;
        }
        failures = 0;
        // lineNo counts every row, including rows whose insert fails, so each lineId stays tied to
        // its row position. The third row always gets the prefix followed by "3".
        int lineNo = 0;
        foreach (DataRow row in priceRows.Rows) {
            lineNo++;
            string lineId = StringTable.goq(-1823272499) + lineNo.ToString();
            runner.ofu(QueryRunner.CommandOption.Insert, targetTable);
            runner.ofv(StringTable.goq(-1823373916), (object)ValueConverter.yqk(row[StringTable.goq(-1823401070)]));
            runner.ofv(StringTable.goq(-1823374061), (object)AppSettings.crt);
            runner.ofv(StringTable.goq(-1823372220), (object)lineId);
            runner.ofv(StringTable.goq(-1823372230), (object)selectedPeriod);
            // Unlike the first two loops, these inserts go through this.queryRunner, not the
            // session-bound runner.
            runner.ofv(StringTable.goq(-1823350179), (object)StringTable.goq(-1823272515));
            runner.ofv(StringTable.goq(-1823236156), (object)ValueConverter.yql(row[StringTable.goq(-1823272532)]));
            try {
                runner.ofw();
            } catch (DataAccessException exception) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823272552) + lineId + StringTable.goq(-1823397313) + exception.Message + StringTable.goq(-1823355094);
                failures++;
            }
        }
        if (failures == 0) {
            log += StringTable.goq(-1823272862);
        }
        // From here on, most commands are set with ofu and run with ofv, each in its own try. An
        // exception only raises ErrorCount and adds a log line, and the next command still runs.
        command = StringTable.goq(-1823228232);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823272867);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272904) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823272936);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823272707);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272738) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823228100);
        this.SetStatus(status);
        command = StringTable.goq(-1823228129);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823272772);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272803) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823228015);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823272089);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272124) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823228374);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823272146);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272184) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823271953);
        this.SetStatus(status);
        // Two copies from the same source into two different targets, with the same status text
        // for both. The first target is also where the link rows are inserted further down, so
        // these copies run first.
        sourceTable = StringTable.goq(-1823255228);
        targetTable = StringTable.goq(-1823272006);
        copier = new ku(this.session, ku.kv.CopyTable);
        script = copier.leq(sourceTable, targetTable, true);
        if (this.queryRunner.zjy(targetTable) > 0) {
            this.queryRunner.ofu(StringTable.goq(-1823250478) + targetTable);
            this.queryRunner.zjz();
        }
        this.queryRunner.ofu(script);
        this.queryRunner.zjz();
        status = StringTable.goq(-1823271953);
        this.SetStatus(status);
        sourceTable = StringTable.goq(-1823255228);
        targetTable = StringTable.goq(-1823272048);
        copier = new ku(this.session, ku.kv.CopyTable);
        script = copier.leq(sourceTable, targetTable, true);
        if (this.queryRunner.zjy(targetTable) > 0) {
            this.queryRunner.ofu(StringTable.goq(-1823250478) + targetTable);
            this.queryRunner.zjz();
        }
        this.queryRunner.ofu(script);
        this.queryRunner.zjz();
        status = StringTable.goq(-1823272049);
        this.SetStatus(status);
        command = StringTable.goq(-1823272367);
        this.queryRunner.ofu(command);
        // This overload of ofu returns a code. A value above 0 ends the run through state.gto with
        // the log so far.
        if (this.queryRunner.ofu(out state.LastError) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272422) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gto));
            }
            return;
        }
        status = StringTable.goq(-1823235473);
        this.SetStatus(status);
        command = StringTable.goq(-1823235371);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235397);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235432) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823234718);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823234749);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823234784) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823272218);
        this.SetStatus(status);
        failures = 0;
        int lineCount = 0;
        string documentType = StringTable.goq(-1823360491);
        // Computed once for the header. Each line key below calls BuildPeriodKey again, which
        // gives the same text because the period editors are disabled during the run.
        string periodKey = this.BuildPeriodKey();
        string codeName = this.lookupBinder.GetCodeName(StringTable.goq(-1823349084));
        double totalQty = 0.0;
        double totalAmount = 0.0;
        // Sums quantity and amount over all periodRows, including rows with zero or negative
        // quantity that the line loop skips. Two rows with quantities 3 and 2 and amounts 30 and
        // 20 give 5 and 50.
        foreach (DataRow row in periodRows.Rows) {
            totalQty += ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            totalAmount += ValueConverter.yql(row[StringTable.goq(-1823272248)]);
        }
        // One header row goes into the table that served as the first copy's source, keyed by
        // periodKey. totalAmount fills two of its columns.
        this.queryRunner.ofu(QueryRunner.CommandOption.Insert, StringTable.goq(-1823256168));
        this.queryRunner.ofv(StringTable.goq(-1823373964), (object)periodKey);
        this.queryRunner.ofv(StringTable.goq(-1823374061), (object)AppSettings.crt);
        this.queryRunner.ofv(StringTable.goq(-1823345512), (object)AppSettings.crv);
        this.queryRunner.ofv(StringTable.goq(-1823373854), (object)1);
        this.queryRunner.ofv(StringTable.goq(-1823373840), (object)this.GetSelectedPeriod());
        this.queryRunner.ofv(StringTable.goq(-1823256181), (object)this.GetSelectedPeriod());
        this.queryRunner.ofv(StringTable.goq(-1823343491), (object)documentType);
        this.queryRunner.ofv(StringTable.goq(-1823272258), (object)totalQty);
        this.queryRunner.ofv(StringTable.goq(-1823363163), (object)totalAmount);
        this.queryRunner.ofv(StringTable.goq(-1823272274), (object)totalAmount);
        this.queryRunner.ofv(StringTable.goq(-1823373877), (object)AppContext.vur);
        this.queryRunner.ofv(StringTable.goq(-1823342991), (object)DateTime.Now);
        this.queryRunner.ofv(StringTable.goq(-1823256456), (object)codeName);
        // A failed header insert is logged, but the line items below are still inserted under the
        // same periodKey.
        try {
            this.queryRunner.ofw();
        } catch (DataAccessException exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272289) + exception.Message + StringTable.goq(-1823355094);
            failures++;
        }
        foreach (DataRow row in periodRows.Rows) {
            string itemCode = ValueConverter.yqk(row[StringTable.goq(-1823381983)]);
            string unit = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);
            string description = ValueConverter.yqk(row[StringTable.goq(-1823359020)]);
            string kind = ValueConverter.yqk(row[StringTable.goq(-1823350179)]);
            double quantity = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            double price = ValueConverter.yql(row[StringTable.goq(-1823271576)]);
            // The price is rounded before the product is taken. Price 1.2345 with crw 2 becomes
            // 1.23, and a quantity of 4 then yields 4.92.
            price = Math.Round(price, AppSettings.crw);
            // Only positive quantities produce a line. lineCount advances only for those, so line
            // numbers have no gaps when rows are skipped.
            if (quantity > 0.0) {
                lineCount++;
                // Joins the period key, AppSettings.crt, the current tick count,
                // ValueConverter.aas(20) and lineCount with slashes. lineCount alone already
                // differs for every line within one run.
                string lineKey = string.Concat(new string[] {
                    this.BuildPeriodKey(),
                    "/",
                    AppSettings.crt,
                    "/",
                    DateTime.Now.Ticks.ToString(),
                    "/",
                    ValueConverter.aas(20),
                    "/",
                    lineCount.ToString()
                });
                this.repository.FetchScaledValue(itemCode, unit, 1.0);
                this.queryRunner.ofu(QueryRunner.CommandOption.Insert, StringTable.goq(-1823256151));
                this.queryRunner.ofv(StringTable.goq(-1823374217), (object)lineKey);
                this.queryRunner.ofv(StringTable.goq(-1823374234), (object)lineCount);
                this.queryRunner.ofv(StringTable.goq(-1823373964), (object)periodKey);
                this.queryRunner.ofv(StringTable.goq(-1823382102), (object)itemCode);
                this.queryRunner.ofv(StringTable.goq(-1823255888), (object)description);
                this.queryRunner.ofv(StringTable.goq(-1823373847), (object)quantity);
                this.queryRunner.ofv(StringTable.goq(-1823271585), (object)0);
                this.queryRunner.ofv(StringTable.goq(-1823382138), (object)unit);
                this.queryRunner.ofv(StringTable.goq(-1823382493), (object)price);
                this.queryRunner.ofv(StringTable.goq(-1823363019), (object)(quantity * price));
                this.queryRunner.ofv(StringTable.goq(-1823342991), (object)DateTime.Now);
                try {
                    this.queryRunner.ofw();
                    // CheckPendingEntry is reached only when ofw did not throw, so a failed line
                    // never reaches it.
                    this.repository.CheckPendingEntry(itemCode, description, unit, quantity, kind);
                } catch (DataAccessException exception) {
                    state.ErrorCount++;
                    log = log + StringTable.goq(-1823271602) + exception.Message + StringTable.goq(-1823355094);
                    failures++;
                }
            }
        }
        if (failures == 0) {
            log += StringTable.goq(-1823271653);
        }
        command = StringTable.goq(-1823271425);
        this.queryRunner.ofu(command);
        DataTable stockRows = null;
        // A failed fetch of these rows ends the run through state.gtp, with the same log prefix as
        // the earlier period query.
        if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref stockRows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823249187) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtp));
            }
            return;
        }
        // For each row a second query is bound to its item code and category code. Its rows are
        // inserted only when that query returns 0, and a failing lookup is logged and counted.
        foreach (DataRow row in stockRows.Rows) {
            string linkedCode = ValueConverter.yqk(row[StringTable.goq(-1823381983)]);
            string groupCode = ValueConverter.yqk(row[StringTable.goq(-1823366111)]);
            string refCode = ValueConverter.yqk(row[StringTable.goq(-1823372220)]);
            string methodName = ValueConverter.yqk(row[StringTable.goq(-1823350179)]);
            string categoryCode = ValueConverter.yqk(row[StringTable.goq(-1823419473)]);
            command = StringTable.goq(-1823271683);
            this.queryRunner.ofu(command);
            this.queryRunner.ofu(StringTable.goq(-1823402777), (object)linkedCode);
            this.queryRunner.ofu(StringTable.goq(-1823399872), (object)categoryCode);
            DataTable linkRows = null;
            if (this.queryRunner.ofu(StringTable.goq(-1823250393), ref linkRows, out state.LastError, true) == 0) {
                foreach (DataRow linkRow in linkRows.Rows) {
                    string linkCode = ValueConverter.yqk(linkRow[StringTable.goq(-1823271778)]);
                    // Each link row is inserted into the first target of the earlier double copy,
                    // together with values taken from the outer row.
                    this.queryRunner.ofu(QueryRunner.CommandOption.Insert, StringTable.goq(-1823272006));
                    this.queryRunner.ofv(StringTable.goq(-1823271778), (object)linkCode);
                    this.queryRunner.ofv(StringTable.goq(-1823381983), (object)linkedCode);
                    this.queryRunner.ofv(StringTable.goq(-1823464522), (object)DateTime.Now);
                    this.queryRunner.ofv(StringTable.goq(-1823255086), (object)methodName);
                    this.queryRunner.ofv(StringTable.goq(-1823255256), (object)refCode);
                    this.queryRunner.ofv(StringTable.goq(-1823255239), (object)groupCode);
                    this.queryRunner.ofv(StringTable.goq(-1823255075), (object)StringTable.goq(-1823358843));
                    try {
                        this.queryRunner.ofw();
                    } catch (Exception exception) {
                        state.ErrorCount++;
                        log = log + StringTable.goq(-1823271799) + exception.Message + StringTable.goq(-1823355094);
                    }
                }
            } else {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823271799) + state.LastError + StringTable.goq(-1823355094);
            }
        }
        status = StringTable.goq(-1823271079);
        this.SetStatus(status);
        command = StringTable.goq(-1823271118);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823270917);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823270959) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823236046);
        this.SetStatus(status);
        command = StringTable.goq(-1823236055);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235856);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235858) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823235895);
        this.SetStatus(status);
        command = StringTable.goq(-1823235932);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235953);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235246) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823235270);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235304);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235074) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823235135);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235162);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235196) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823228670);
        this.SetStatus(status);
        command = StringTable.goq(-1823228417);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823228478);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823228506) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823228529);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823228819);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823228879) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823228898);
        this.SetStatus(status);
        command = StringTable.goq(-1823228687);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823228710);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823228748) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823228773);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823228033);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823228071) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823229913);
        this.SetStatus(status);
        command = StringTable.goq(-1823229950);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823229718);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823229753) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823229787);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823229811);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823229074) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823229108);
        this.SetStatus(status);
        command = StringTable.goq(-1823229144);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823228943);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823228973) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823229002);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823229025);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823229319) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823235775);
        this.SetStatus(status);
        command = StringTable.goq(-1823235800);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235597);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235626) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823235650);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823235711);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235995) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823229646);
        this.SetStatus(status);
        command = StringTable.goq(-1823229651);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823229452);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823229482) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823270992);
        this.SetStatus(status);
        command = StringTable.goq(-1823271003);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823271025);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823271324) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823271354);
        this.SetStatus(status);
        command = StringTable.goq(-1823271383);
        this.queryRunner.ofu(command);
        // Four gated steps in a row. A return above 0 from any of them ends the run through its
        // own callback, gtq to gtt, and skips everything after it.
        if (this.queryRunner.ofu(out state.LastError) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823250410) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtq));
            }
            return;
        }
        status = StringTable.goq(-1823271200);
        this.SetStatus(status);
        command = StringTable.goq(-1823271224);
        this.queryRunner.ofu(command);
        if (this.queryRunner.ofu(out state.LastError) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823249291) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtr));
            }
            return;
        }
        status = StringTable.goq(-1823271293);
        this.SetStatus(status);
        command = StringTable.goq(-1823270555);
        this.queryRunner.ofu(command);
        if (this.queryRunner.ofu(out state.LastError) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272473) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gts));
            }
            return;
        }
        status = StringTable.goq(-1823270620);
        this.SetStatus(status);
        command = StringTable.goq(-1823270656);
        this.queryRunner.ofu(command);
        if (this.queryRunner.ofu(out state.LastError) > 0) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823272422) + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(new UiAction(state.gtt));
            }
            return;
        }
        command = StringTable.goq(-1823270459);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823270788);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823270823) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823270849);
        this.SetStatus(status);
        command = StringTable.goq(-1823230093);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823270905);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823270702) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823270750);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823270282);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823270307) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823270355);
        this.SetStatus(status);
        command = StringTable.goq(-1823270385);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823270185);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823270224) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823270251);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823269507);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269537) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823269598);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823269618);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269398) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823234677);
        this.SetStatus(status);
        // These two commands go through runner, the session-bound connection, unlike the
        // surrounding commands on queryRunner.
        command = StringTable.goq(-1823234951);
        runner.ofu(command);
        try {
            runner.ofv();
            log += StringTable.goq(-1823235008);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823235016) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823235051);
        runner.ofu(command);
        try {
            runner.ofv();
            log += StringTable.goq(-1823234818);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823234858) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823260655);
        this.SetStatus(status);
        // Binds GetServerPeriodStart, now for three date parameters, AppContext.vur,
        // AppSettings.crv, a 1 and AppSettings.crw before running the command.
        command = StringTable.goq(-1823260422);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823343354), (object)this.GetServerPeriodStart());
        this.queryRunner.ofu(StringTable.goq(-1823253605), (object)now);
        this.queryRunner.ofu(StringTable.goq(-1823343133), (object)now);
        this.queryRunner.ofu(StringTable.goq(-1823343124), (object)now);
        this.queryRunner.ofu(StringTable.goq(-1823260525), (object)AppContext.vur);
        this.queryRunner.ofu(StringTable.goq(-1823418287), (object)AppSettings.crv);
        this.queryRunner.ofu(StringTable.goq(-1823425213), (object)1);
        this.queryRunner.ofu(StringTable.goq(-1823260513), (object)AppSettings.crw);
        // An exception or a return code above 0 counts as a failure here. The logged text is
        // whatever LastError holds at that moment.
        try {
            if (this.queryRunner.ofu(out state.LastError) > 0) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823269461) + state.LastError + StringTable.goq(-1823355094);
            } else {
                log += StringTable.goq(-1823269429);
            }
        } catch (Exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269461) + state.LastError + StringTable.goq(-1823355094);
        }
        // periodText is the selected period formatted with a fixed pattern. It is spliced directly
        // into the text of the balance commands.
        string periodText = period.ToString(StringTable.goq(-1823344961));
        status = StringTable.goq(-1823269492) + periodText;
        this.SetStatus(status);
        log = log + status + StringTable.goq(-1823355094);
        // The three account codes looked up here are treated separately in the balance loop and
        // never get their own per-account command.
        string primaryCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347374));
        string totalCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347390));
        string secondaryCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347402));
        command = StringTable.goq(-1823259892) + periodText + StringTable.goq(-1823398463) + AppSettings.crv + StringTable.goq(-1823259688) + AppContext.vur + StringTable.goq(-1823259717);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823260525), (object)AppContext.vur);
        DataTable balanceRows = null;
        // A failed balance query ends the run at once. The error is logged, reportText takes the
        // log and finishAction restores the form.
        if (this.queryRunner.ofu(StringTable.goq(-1823260115), ref balanceRows, out state.LastError, true) > 0) {
            state.ErrorCount++;
            log = log + state.LastError + StringTable.goq(-1823355094);
            if (base.InvokeRequired) {
                this.reportText = log;
                base.Invoke(this.finishAction);
            }
            return;
        }
        double primaryTotal = 0.0;
        double secondaryTotal = 0.0;
        double grandTotal = 0.0;
        // Each row's balance comes from LookupBinder.ComputeAdjustment, applied to the account
        // kind, opening value and movement. Rows for the three special codes only feed their
        // totals, and every other account gets one command carrying its balance.
        foreach (DataRow row in balanceRows.Rows) {
            string accountCode = ValueConverter.yqk(row[StringTable.goq(-1823345149)]);
            string accountKind = ValueConverter.yqk(row[StringTable.goq(-1823344821)]);
            double opening = ValueConverter.yql(row[StringTable.goq(-1823260157)]);
            double movement = ValueConverter.yql(row[StringTable.goq(-1823260148)]);
            double balance = LookupBinder.ComputeAdjustment(accountKind, opening, movement);
            // The three checks are independent. If two lookups return the same code, a matching
            // row adds to each of those totals.
            if (accountCode.Equals(primaryCode)) {
                primaryTotal += balance;
            }
            if (accountCode.Equals(secondaryCode)) {
                secondaryTotal += balance;
            }
            if (accountCode.Equals(totalCode)) {
                grandTotal += balance;
            }
            if (!accountCode.Equals(primaryCode) && !accountCode.Equals(secondaryCode) && !accountCode.Equals(totalCode)) {
                command = StringTable.goq(-1823259906) + periodText + StringTable.goq(-1823260019);
                this.queryRunner.ofu(command);
                this.queryRunner.ofu(StringTable.goq(-1823343337), (object)accountCode);
                this.queryRunner.ofu(StringTable.goq(-1823418287), (object)AppSettings.crv);
                this.queryRunner.ofu(StringTable.goq(-1823425213), (object)1);
                this.queryRunner.ofu(StringTable.goq(-1823259303), (object)balance);
                this.queryRunner.ofu(StringTable.goq(-1823260525), (object)AppContext.vur);
                this.queryRunner.ofu(StringTable.goq(-1823259324), (object)DateTime.Now);
                try {
                    if (this.queryRunner.ofu(out state.LastError) > 0) {
                        state.ErrorCount++;
                        log = log + StringTable.goq(-1823269797) + state.LastError + StringTable.goq(-1823355094);
                    }
                } catch (Exception) {
                    state.ErrorCount++;
                    log = log + StringTable.goq(-1823269797) + state.LastError + StringTable.goq(-1823355094);
                }
            }
        }
        // The totals roll up in two steps. With primary 100, secondary 40 and total 10, secondary
        // becomes 140 and grand becomes 150. Only grandTotal is written, under totalCode.
        secondaryTotal += primaryTotal;
        grandTotal += secondaryTotal;
        command = StringTable.goq(-1823259906) + periodText + StringTable.goq(-1823260019);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823343337), (object)totalCode);
        this.queryRunner.ofu(StringTable.goq(-1823418287), (object)AppSettings.crv);
        this.queryRunner.ofu(StringTable.goq(-1823425213), (object)1);
        this.queryRunner.ofu(StringTable.goq(-1823259303), (object)grandTotal);
        this.queryRunner.ofu(StringTable.goq(-1823260525), (object)AppContext.vur);
        this.queryRunner.ofu(StringTable.goq(-1823259324), (object)DateTime.Now);
        try {
            if (this.queryRunner.ofu(out state.LastError) > 0) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823269856) + state.LastError + StringTable.goq(-1823355094);
            }
        } catch (Exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269856) + state.LastError + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823269875);
        this.SetStatus(status);
        command = StringTable.goq(-1823269680);
        this.queryRunner.ofu(command);
        // period is bound here, so this step works on the selected month and not on the stored
        // one.
        this.queryRunner.ofu(StringTable.goq(-1823269713), (object)period);
        try {
            if (this.queryRunner.ofu(out state.LastError) > 0) {
                state.ErrorCount++;
                log = log + StringTable.goq(-1823269024) + state.LastError + StringTable.goq(-1823355094);
            } else {
                log += StringTable.goq(-1823269758);
            }
        } catch (Exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269024) + state.LastError + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823269045);
        this.SetStatus(status);
        command = StringTable.goq(-1823269064);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823269117);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823268869) + exception.Message + StringTable.goq(-1823355094);
        }
        // Binds AppSettings.crv, period and a 1 before running. A failure is logged and the run
        // continues.
        command = StringTable.goq(-1823268908);
        this.queryRunner.ofu(command);
        this.queryRunner.ofu(StringTable.goq(-1823418287), (object)AppSettings.crv);
        this.queryRunner.ofu(StringTable.goq(-1823268987), (object)period);
        this.queryRunner.ofu(StringTable.goq(-1823269261), (object)1);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823269255);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269295) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823230184);
        this.SetStatus(status);
        command = StringTable.goq(-1823229961);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823229991);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823230025) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823230058);
        this.SetStatus(status);
        command = StringTable.goq(-1823230066);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823230381);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823230391) + exception.Message + StringTable.goq(-1823355094);
        }
        command = StringTable.goq(-1823230424);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823230451);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823230229) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823269326);
        this.SetStatus(status);
        command = StringTable.goq(-1823269332);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823269132);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269167) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823230262);
        this.SetStatus(status);
        command = StringTable.goq(-1823230294);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823230321);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823229586) + exception.Message + StringTable.goq(-1823355094);
        }
        // From here on, only the month and year of period are used.
        int periodMonth = period.Month;
        int periodYear = period.Year;
        status = StringTable.goq(-1823255477);
        this.SetStatus(status);
        // The month and year go in as plain integer text, so month 3 appears as "3" with no
        // padding. Both segments of the combined command use the same pair.
        command = StringTable.goq(-1823393896) + periodMonth.ToString() + StringTable.goq(-1823255510) + periodYear.ToString() + StringTable.goq(-1823255334);
        command = command + StringTable.goq(-1823393896) + periodMonth.ToString() + StringTable.goq(-1823255385) + periodYear.ToString() + StringTable.goq(-1823254703);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            // The four AppSettings fields move to the selected period only when the command
            // succeeds. From then on, GetPeriodStart and GetServerPeriodStart return the new
            // month.
            AppSettings.csd = periodMonth;
            AppSettings.csc = periodYear;
            AppSettings.crz = periodMonth;
            AppSettings.csa = periodYear;
            log += StringTable.goq(-1823269193);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823269221) + exception.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823276704);
        this.SetStatus(status);
        command = StringTable.goq(-1823234900);
        this.queryRunner.ofu(command);
        try {
            this.queryRunner.ofv();
            log += StringTable.goq(-1823234181);
        } catch (Exception exception) {
            state.ErrorCount++;
            log = log + StringTable.goq(-1823234213) + exception.Message + StringTable.goq(-1823355094);
        }
        // completed is set even when ErrorCount is above 0. The full log replaces reportText
        // before gtu is invoked.
        this.reportText = log;
        this.completed = true;
        status = StringTable.goq(-1823276708);
        this.SetStatus(status);
        if (base.InvokeRequired) {
            base.Invoke(new UiAction(state.gtu));
        }
    }

    /// <summary>
    /// Undoes what ApplyButton_Click disabled, stops the marquee and reveals the report button. It
    /// builds a MessageForm from reportText, which the worker has to set before invoking this.
    /// </summary>
    private void OnRunFinished() {
        this.btnCancel.Enabled = true;
        this.btnApply.Enabled = true;
        this.btnFileLocation.Enabled = true;
        this.progressBar.Properties.Stopped = true;
        this.btnReport.Visible = true;
        this.ceAccPeriodMonth.Enabled = true;
        this.seAccPeriodYear.Enabled = true;
        new MessageForm("Service Management Backup Report", this.reportText);
        this.Refresh();
    }

    private void ExportForm_Load(object sender, EventArgs e) {
        this.InitializeView();
    }

    /// <summary>
    /// txtTargetPath is read-only, so this dialog is the only way to set it. Cancelling leaves
    /// FileName empty, and the previous text stays.
    /// </summary>
    private void BrowseButton_Click(object sender, EventArgs e) {
        string str = string.Empty;
        this.saveFileDialog.FileName = string.Empty;
        this.saveFileDialog.Title = "Where do you want to save this service setting file?";
        this.saveFileDialog.Filter = "INI files (*.ini)|*.ini";
        this.saveFileDialog.ShowDialog();
        if (!this.saveFileDialog.FileName.Trim().Equals(string.Empty)) {
            str = this.saveFileDialog.FileName.Trim();
            this.txtTargetPath.Text = str;
        }
    }

    /// <summary>
    /// Shows whatever reportText holds. After a run that stopped early, that is the partial log or
    /// the backup output.
    /// </summary>
    private void ReportButton_Click(object sender, EventArgs e) {
        MessageForm form = new MessageForm("Server Management Backup Report", this.reportText);
        form.ShowDialog();
    }

    /// <summary>
    /// allowClose is set before Close because FormClosing cancels any close while it is false.
    /// After a completed run, the whole application exits, not just this form.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e) {
        if (this.completed) {
            MessageBox.Show("Automation Service Of Running Day End Activity Has Been Completed. Service Will Close.", StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.allowClose = true;
            this.Close();
            // ExitThread ends the message loop of the current thread, and Exit then closes every
            // open form of the application.
            Application.ExitThread();
            Application.Exit();
            return;
        }
        this.allowClose = true;
        this.Close();
    }

    /// <summary>
    /// The checks run in a fixed order: target path, confirmation, stored server year, then the
    /// connection. Any early return leaves every control enabled and starts no thread.
    /// </summary>
    private void ApplyButton_Click(object sender, EventArgs e) {
        string str = string.Empty;
        if (this.txtTargetPath.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show("Destination Path is empty.", StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            str = "Action has been cancelled.";
            this.SetStatus(str);
            return;
        }
        // Only an answer of No cancels here. Any other result lets the checks continue.
        if (MessageBox.Show("Run Accounting Period Year End Activity?", StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
            str = "Accounting Period YEAR END process was being cancelled.";
            this.SetStatus(str);
            return;
        }
        // Stored server year csc ahead of today: any answer but No moves the editors to month 1 of
        // csc and returns without running, so Apply must be pressed again. Answering No continues
        // with the editors as they are. The message names csc minus 1.
        if (AppSettings.csc > DateTime.Now.Year) {
            int ano = AppSettings.csc - 1;
            if (MessageBox.Show("Server date (year) is on reset or being interrupted. Normally SERVER date year is bypassed ONE (1) year when it is under RESET. SERVER date year is still under " + ano.ToString() + ". Synchronize SERVER date year to " + AppSettings.csc.ToString() + " ?", StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No) {
                this.ceAccPeriodMonth.EditValue = ValueConverter.aat(1);
                this.seAccPeriodYear.EditValue = AppSettings.csc;
                str = "SERVER date had been setting";
                this.SetStatus(str);
                return;
            }
        } else if (AppSettings.csc < DateTime.Now.Year) {
            if (MessageBox.Show("Run Accounting Period YEAR END activity ?", StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                str = "SERVER date had been setting";
                this.SetStatus(str);
                return;
            }
            this.ceReset.Checked = true;
        }
        // A new DbSession2 is opened for every run. hou gets the connection value first, and a
        // non-zero result from hou(false) stops before any control is disabled.
        this.session = new DbSession2();
        this.session.hou(ConnectionSettings.wgc.zcz());
        if (this.session.hou(false) != 0) {
            MessageBox.Show("Invalid database connection", StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        // Disables every editor and button the run reads or could restart, so the path and period
        // stay fixed while the worker reads them.
        this.completed = false;
        this.btnReport.Visible = false;
        this.btnCancel.Enabled = false;
        this.btnApply.Enabled = false;
        this.btnFileLocation.Enabled = false;
        this.ceAccPeriodMonth.Enabled = false;
        this.seAccPeriodYear.Enabled = false;
        this.progressBar.Properties.Stopped = false;
        // A new Thread is a foreground thread by default, so it keeps the process alive until
        // RunReset returns.
        this.worker = new Thread(new ThreadStart(this.RunReset));
        this.worker.Start();
    }

    /// <summary>
    /// When called from the worker, it calls itself again through Invoke, which waits until the
    /// label has been updated on the UI thread. Refresh repaints at once so each step is visible.
    /// </summary>
    private void SetStatus(string text) {
        if (this.lcMessage.InvokeRequired) {
            StatusUpdate update = new StatusUpdate(this.SetStatus);
            base.Invoke(update, new object[] { text });
            return;
        }
        this.lcMessage.Text = text;
        this.Refresh();
    }

    /// <summary>
    /// Restores the same controls as OnRunFinished, then shows the log modally under a title made
    /// of a fixed prefix and text.
    /// </summary>
    private void ShowResult(string text) {
        this.btnCancel.Enabled = true;
        this.btnApply.Enabled = true;
        this.btnFileLocation.Enabled = true;
        this.progressBar.Properties.Stopped = true;
        this.btnReport.Visible = true;
        this.ceAccPeriodMonth.Enabled = true;
        this.seAccPeriodYear.Enabled = true;
        MessageForm form = new MessageForm(StringTable.goq(-1823276090) + text, this.reportText);
        form.ShowDialog();
        this.Refresh();
    }

    /// <summary>
    /// Cancels every close, including the window's close box, until allowClose is true. Once
    /// closing is allowed, it drops the worker reference without stopping the thread.
    /// </summary>
    private void ExportForm_FormClosing(object sender, FormClosingEventArgs e) {
        if (!this.allowClose) {
            e.Cancel = true;
            return;
        }
        this.worker = null;
    }

    /// <summary>
    /// Disposes the designer container, if one was created, before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (this.components != null) {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout for the fixed-size dialog. It wires the Browse, Report, Apply and Close
    /// handlers plus Load and FormClosing, and makes the path, password and user boxes read-only.
    /// The year spinner starts at a fixed year until InitializeView replaces it.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportForm));
        this.saveFileDialog = new SaveFileDialog();
        this.lcFileLocation = new LabelControl();
        this.lcTargetPath = new LabelControl();
        this.btnFileLocation = new SimpleButton();
        this.txtTargetPath = new TextEdit();
        this.btnReport = new SimpleButton();
        this.lcMessage = new LabelControl();
        this.progressBar = new MarqueeProgressBarControl();
        this.lcInfo = new LabelControl();
        this.lcDesc = new LabelControl();
        this.lcPort = new LabelControl();
        this.txtPgPassword = new TextEdit();
        this.lcUid = new LabelControl();
        this.txtUid = new TextEdit();
        this.btnApply = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.lcNewDir = new LabelControl();
        this.lcNewPath = new LabelControl();
        this.lcAccPeriod = new LabelControl();
        this.ceAccPeriodMonth = new ComboBoxEdit();
        this.seAccPeriodYear = new SpinEdit();
        this.lcDesc2 = new LabelControl();
        this.ceReset = new CheckEdit();
        this.lcService = new LabelControl();
        ((ISupportInitialize)(this.txtTargetPath.Properties)).BeginInit();
        ((ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtPgPassword.Properties)).BeginInit();
        ((ISupportInitialize)(this.txtUid.Properties)).BeginInit();
        ((ISupportInitialize)(this.ceAccPeriodMonth.Properties)).BeginInit();
        ((ISupportInitialize)(this.seAccPeriodYear.Properties)).BeginInit();
        ((ISupportInitialize)(this.ceReset.Properties)).BeginInit();
        this.SuspendLayout();
        this.lcFileLocation.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcFileLocation.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcFileLocation.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lcFileLocation.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcFileLocation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcFileLocation.Location = new Point(30, 259);
        this.lcFileLocation.Name = "lc_FileLocation";
        this.lcFileLocation.Size = new Size(436, 19);
        this.lcFileLocation.TabIndex = 21;
        this.lcFileLocation.Text = "File Location";
        this.lcTargetPath.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lcTargetPath.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcTargetPath.Location = new Point(41, 289);
        this.lcTargetPath.Name = "lc_targetpath";
        this.lcTargetPath.Size = new Size(85, 13);
        this.lcTargetPath.TabIndex = 22;
        this.lcTargetPath.Text = "Service Setting : ";
        this.btnFileLocation.Image = (Image)ButtonImages.sjq();
        this.btnFileLocation.Location = new Point(382, 284);
        this.btnFileLocation.Name = "btn_filelocation";
        this.btnFileLocation.Size = new Size(78, 24);
        this.btnFileLocation.TabIndex = 24;
        this.btnFileLocation.Text = "Browse...";
        this.btnFileLocation.Click += new EventHandler(this.BrowseButton_Click);
        this.txtTargetPath.Location = new Point(132, 286);
        this.txtTargetPath.Name = "txt_tarpath";
        this.txtTargetPath.Properties.ReadOnly = true;
        this.txtTargetPath.Size = new Size(244, 20);
        this.txtTargetPath.TabIndex = 23;
        this.txtTargetPath.TabStop = false;
        this.btnReport.Image = (Image)ButtonImages.sko();
        this.btnReport.Location = new Point(249, 523);
        this.btnReport.Name = "btn_report";
        this.btnReport.Size = new Size(127, 25);
        this.btnReport.TabIndex = 28;
        this.btnReport.Text = "View Report";
        this.btnReport.Visible = false;
        this.btnReport.Click += new EventHandler(this.ReportButton_Click);
        this.lcMessage.Appearance.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcMessage.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lcMessage.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcMessage.Location = new Point(41, 462);
        this.lcMessage.Name = "lc_message";
        this.lcMessage.Size = new Size(403, 18);
        this.lcMessage.TabIndex = 26;
        this.lcMessage.Text = "/";
        this.progressBar.EditValue = 0;
        this.progressBar.Location = new Point(65, 485);
        this.progressBar.Name = "progressBarControl1";
        this.progressBar.Size = new Size(353, 18);
        this.progressBar.TabIndex = 27;
        this.lcInfo.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcInfo.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcInfo.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lcInfo.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcInfo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcInfo.Location = new Point(12, 27);
        this.lcInfo.Name = "progressBar";
        this.lcInfo.Size = new Size(462, 93);
        this.lcInfo.TabIndex = 16;
        this.lcInfo.Text = "...";
        this.lcDesc.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.lcDesc.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcDesc.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcDesc.Location = new Point(12, 2);
        this.lcDesc.Name = "lc_desc";
        this.lcDesc.Size = new Size(448, 19);
        this.lcDesc.TabIndex = 15;
        this.lcDesc.Text = "Please Input Server IP Address , Path and Password to Backup Side Please Click Backup Button ";
        this.lcPort.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lcPort.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcPort.Location = new Point(17, 195);
        this.lcPort.Name = "lc_port";
        this.lcPort.Size = new Size(109, 13);
        this.lcPort.TabIndex = 17;
        this.lcPort.Text = "POSTGRESQL PORT:";
        this.txtPgPassword.Location = new Point(132, 192);
        this.txtPgPassword.Name = "txt_pgpwd";
        this.txtPgPassword.Properties.ReadOnly = true;
        this.txtPgPassword.Size = new Size(145, 20);
        this.txtPgPassword.TabIndex = 18;
        this.txtPgPassword.TabStop = false;
        this.lcUid.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lcUid.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcUid.Location = new Point(17, 221);
        this.lcUid.Name = "lc_uid";
        this.lcUid.Size = new Size(109, 13);
        this.lcUid.TabIndex = 19;
        this.lcUid.Text = "POSTGRESQL UID:";
        this.txtUid.Location = new Point(132, 218);
        this.txtUid.Name = "txt_uid";
        this.txtUid.Properties.ReadOnly = true;
        this.txtUid.Size = new Size(145, 20);
        this.txtUid.TabIndex = 20;
        this.txtUid.TabStop = false;
        this.btnApply.Appearance.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.btnApply.Appearance.Options.UseFont = true;
        this.btnApply.Image = (Image)ButtonImages.smr();
        this.btnApply.Location = new Point(193, 410);
        this.btnApply.Name = "btnPrint";
        this.btnApply.Size = new Size(95, 32);
        this.btnApply.TabIndex = 25;
        this.btnApply.Text = "Apply";
        this.btnApply.Click += new EventHandler(this.ApplyButton_Click);
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Image = (Image)resources.GetObject("btnCancel.Image");
        this.btnCancel.Location = new Point(382, 523);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(84, 24);
        this.btnCancel.TabIndex = 29;
        this.btnCancel.Text = "Close";
        this.btnCancel.Click += new EventHandler(this.CloseButton_Click);
        this.lcNewDir.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcNewDir.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcNewDir.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lcNewDir.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcNewDir.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcNewDir.Location = new Point(30, 344);
        this.lcNewDir.Name = "lc_newdir";
        this.lcNewDir.Size = new Size(436, 19);
        this.lcNewDir.TabIndex = 30;
        this.lcNewDir.Text = "Destination Path";
        this.lcNewPath.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcNewPath.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcNewPath.Location = new Point(30, 316);
        this.lcNewPath.Name = "lc_newpath";
        this.lcNewPath.Size = new Size(403, 18);
        this.lcNewPath.TabIndex = 31;
        this.lcNewPath.Text = "/";
        this.lcAccPeriod.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lcAccPeriod.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcAccPeriod.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lcAccPeriod.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcAccPeriod.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcAccPeriod.Location = new Point(30, 373);
        this.lcAccPeriod.Name = "lc_acperiod";
        this.lcAccPeriod.Size = new Size(111, 19);
        this.lcAccPeriod.TabIndex = 32;
        this.lcAccPeriod.Text = "Accounting Period:";
        this.ceAccPeriodMonth.Location = new Point(148, 371);
        this.ceAccPeriodMonth.Name = "ceAccPeriodMonth";
        this.ceAccPeriodMonth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.ceAccPeriodMonth.Size = new Size(129, 20);
        this.ceAccPeriodMonth.TabIndex = 33;
        this.seAccPeriodYear.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.seAccPeriodYear.Location = new Point(283, 371);
        this.seAccPeriodYear.Name = "seAccPeriodYear";
        this.seAccPeriodYear.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.seAccPeriodYear.Size = new Size(57, 20);
        this.seAccPeriodYear.TabIndex = 34;
        this.lcDesc2.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.lcDesc2.Appearance.ForeColor = Color.Red;
        this.lcDesc2.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lcDesc2.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lcDesc2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcDesc2.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcDesc2.Location = new Point(12, 140);
        this.lcDesc2.Name = "lc_desc2";
        this.lcDesc2.Size = new Size(448, 45);
        this.lcDesc2.TabIndex = 35;
        this.lcDesc2.Text = "...";
        this.ceReset.Location = new Point(414, 204);
        this.ceReset.Name = "ceReset";
        this.ceReset.Properties.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.ceReset.Properties.Appearance.Options.UseFont = true;
        this.ceReset.Properties.Caption = "";
        this.ceReset.Size = new Size(30, 19);
        this.ceReset.TabIndex = 37;
        this.lcService.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lcService.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lcService.AutoSizeMode = LabelAutoSizeMode.None;
        this.lcService.Location = new Point(294, 192);
        this.lcService.Name = "lc_service";
        this.lcService.Size = new Size(114, 42);
        this.lcService.TabIndex = 36;
        this.lcService.Text = "Reset Current Accounting\r\nPeriod & START " +
                        "NEW YEAR ?";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(486, 561);
        base.Controls.Add(this.ceReset);
        base.Controls.Add(this.lcService);
        base.Controls.Add(this.lcDesc2);
        base.Controls.Add(this.seAccPeriodYear);
        base.Controls.Add(this.ceAccPeriodMonth);
        base.Controls.Add(this.lcAccPeriod);
        base.Controls.Add(this.lcNewPath);
        base.Controls.Add(this.lcNewDir);
        base.Controls.Add(this.lcFileLocation);
        base.Controls.Add(this.lcTargetPath);
        base.Controls.Add(this.btnFileLocation);
        base.Controls.Add(this.txtTargetPath);
        base.Controls.Add(this.btnReport);
        base.Controls.Add(this.lcMessage);
        base.Controls.Add(this.progressBar);
        base.Controls.Add(this.lcInfo);
        base.Controls.Add(this.lcDesc);
        base.Controls.Add(this.lcPort);
        base.Controls.Add(this.txtPgPassword);
        base.Controls.Add(this.lcUid);
        base.Controls.Add(this.txtUid);
        base.Controls.Add(this.btnApply);
        base.Controls.Add(this.btnCancel);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmServiceBackupService";
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Service Backup Service";
        base.FormClosing += new FormClosingEventHandler(this.ExportForm_FormClosing);
        base.Load += new EventHandler(this.ExportForm_Load);
        ((ISupportInitialize)(this.txtTargetPath.Properties)).EndInit();
        ((ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((ISupportInitialize)(this.txtPgPassword.Properties)).EndInit();
        ((ISupportInitialize)(this.txtUid.Properties)).EndInit();
        ((ISupportInitialize)(this.ceAccPeriodMonth.Properties)).EndInit();
        ((ISupportInitialize)(this.seAccPeriodYear.Properties)).EndInit();
        ((ISupportInitialize)(this.ceReset.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private sealed partial class ErrorReport {
        /// <summary>
        /// ProcessMonthTotals fills ErrorMessage through its out argument. Request leads back
        /// through PageRequest to the shared RunState.
        /// </summary>
        public string ErrorMessage;
        public PageRequest Request;
    }

    private sealed partial class PageRequest {
        /// <summary>
        /// ExecuteMonthUpdates fills ErrorText through its out argument. Run is the RunState shared
        /// by every callback of one run.
        /// </summary>
        public string ErrorText;
        public RunState Run;
    }

    private sealed partial class RunState {
        /// <summary>
        /// Starts at 1 when the backup output holds the marker text, else at 0, and goes up by one
        /// for each logged failure.
        /// </summary>
        public int ErrorCount;
        /// <summary>
        /// Set to a fixed failure text when the month replay stops the run.
        /// </summary>
        public string StatusText;
        public ExportForm Owner;
        /// <summary>
        /// Receives error text from the out arguments of ofu. It keeps its previous value when a
        /// call throws before assigning it.
        /// </summary>
        public string LastError;
    }

    /// <summary>
    /// Parameterless callback passed to Invoke so that UI work requested by the worker runs on the
    /// UI thread.
    /// </summary>
    private delegate void UiAction();

    /// <summary>
    /// Lets SetStatus call itself again through Invoke, carrying the text to the UI thread.
    /// </summary>
    private delegate void StatusUpdate(string text);
}

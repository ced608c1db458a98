/*
 * Lets the user pick a month and year, rejects any period before the first day of the month built
 * from AppSettings.csa and AppSettings.crz, asks for confirmation, and then hands the work to a
 * worker thread. RunProcess runs a fixed sequence of steps. Each step passes a query string to
 * queryRunner.ofu and calls zjz inside its own try/catch, so a failing step is counted and logged
 * and the next step still runs. Status text and the final report reach the UI thread through
 * Invoke. The isProcessing flag, set before the thread starts and cleared in OnProcessCompleted,
 * is what blocks closing while work runs.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The constructor builds one QueryRunner and reuses it for every step, so all steps of a run go
/// through the same instance on the worker thread.
/// </summary>
public sealed class MonthlyReportForm : XtraForm
{
    private QueryRunner queryRunner;
    private Thread workerThread;
    /// <summary>
    /// Reset in StartProcess. Incremented by the worker once per failed step and read by
    /// OnProcessCompleted, which runs only after the last step has finished.
    /// </summary>
    private int errorCount;
    /// <summary>
    /// Accumulates one entry per failed step, in step order: a step-specific prefix, the exception
    /// message and a common trailing string.
    /// </summary>
    private string errorMessages = string.Empty;
    /// <summary>
    /// Set to true just before the worker starts and back to false only in OnProcessCompleted.
    /// Form_FormClosing reads it to refuse closing.
    /// </summary>
    private bool isProcessing;
    /// <summary>
    /// A parameterless delegate type, used to marshal completion back to the UI thread through
    /// Invoke.
    /// </summary>
    private delegate void CompletionCallback();
    private CompletionCallback completionCallback;
    private IContainer components;
    private SpinEdit yearSpinEdit;
    private ComboBoxEdit monthComboBox;
    private LabelControl periodLabel;
    private SimpleButton closeButton;
    private SimpleButton processButton;
    private MarqueeProgressBarControl progressBar;
    private LabelControl titleLabel;
    private LabelControl descriptionLabel;
    private LabelControl statusLabel;
    private LabelControl optionLabel;
    private CheckEdit optionCheckEdit;
    public MonthlyReportForm()
    {
        // InitializeComponent must run first, because the later fields and handlers rely on the
        // controls it creates.
        InitializeComponent();
        this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
        this.completionCallback = new CompletionCallback(this.OnProcessCompleted);
        this.isProcessing = false;
    }
    private void InitializeForm()
    {
        ValueConverter.aas(this.monthComboBox);
        // The defaults are today's month and year, so on load UpdateOptionState finds the current
        // month and enables the option checkbox.
        this.monthComboBox.EditValue = ValueConverter.aat(System.DateTime.Today.Month);
        this.yearSpinEdit.Value = System.DateTime.Today.Year;
        // The marquee stays stopped until a run starts. StartProcess starts it and
        // OnProcessCompleted stops it again.
        this.progressBar.Properties.Stopped = true;
        this.descriptionLabel.Text = StringTable.goq(-1823342164);
        this.UpdateOptionState();
    }
    private void StartProcess()
    {
        // Clearing these before validation keeps errors from an earlier run out of this run's
        // report.
        this.errorCount = 0;
        this.errorMessages = string.Empty;
        int month = ValueConverter.ypy(this.monthComboBox.Text);
        int year = Convert.ToInt32(this.yearSpinEdit.EditValue);
        DateTime minimumPeriod = new DateTime(AppSettings.csa, AppSettings.crz, 1);
        // The check compares first-of-month dates, so only the month and year matter. For example,
        // if crz is 7, month 6 of the csa year is rejected and month 7 passes.
        if (new DateTime(year, month, 1) < minimumPeriod)
        {
            MessageBox.Show(StringTable.goq(-1823341806) + ValueConverter.aat(AppSettings.crz) + StringTable.goq(-1823354307) + AppSettings.csa.ToString() + StringTable.goq(-1823355118), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        this.workerThread = null;
        // Answering No leaves every control and field as it was. Only Yes continues to the worker.
        if (MessageBox.Show(StringTable.goq(-1823341616) + this.monthComboBox.Text + StringTable.goq(-1823354307) + this.yearSpinEdit.Text, StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        // Inputs are disabled for the whole run because the worker reads the month, year and
        // checkbox from these controls after it starts. Disabling them keeps those reads equal to
        // the values just validated.
        this.closeButton.Enabled = false;
        this.processButton.Enabled = false;
        this.monthComboBox.Enabled = false;
        this.yearSpinEdit.Enabled = false;
        this.optionCheckEdit.Enabled = false;
        this.progressBar.Properties.Stopped = false;
        // Refresh repaints the disabled state and the running marquee before the worker starts.
        this.Refresh();
        // The flag is set before Start, so closing is already blocked once the thread exists.
        this.isProcessing = true;
        // A Thread created this way is a foreground thread by default, so the process keeps
        // running until RunProcess returns.
        this.workerThread = new Thread(new ThreadStart(this.RunProcess));
        this.workerThread.Start();
    }
    /// <summary>
    /// Runs on the worker thread. Each step calls SetStatus first, then builds its query, then runs
    /// ofu and zjz. No step depends on an earlier step succeeding.
    /// </summary>
    private void RunProcess()
    {
        string status = string.Empty;
        string query = string.Empty;
        // Re-reads the period from the disabled controls, so the values match those checked in
        // StartProcess.
        int month = ValueConverter.ypy(this.monthComboBox.Text);
        int year = Convert.ToInt32(this.yearSpinEdit.EditValue);
        this.queryRunner.ofu(0);
        status = string.Empty;
        status = StringTable.goq(-1823341657);
        this.SetStatus(status);
        // Each query is built as prefix + month + separator + year + separator + AppSettings.crw +
        // suffix. Month uses int.ToString, so month 5 becomes "5", not "05".
        query = StringTable.goq(-1823334494) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            // The exception is caught rather than rethrown, so a failure here only adds to
            // errorCount and errorMessages, and the following steps still run.
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823377355) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341686);
        this.SetStatus(status);
        // Only this step chooses its query prefix from AppSettings.cug. The month, year and crw
        // fields are appended the same way as in the other steps.
        if (AppSettings.cug == AppSettings.ProcessMode.cnw)
        {
            query = StringTable.goq(-1823334504) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        }
        else if (AppSettings.cug == AppSettings.ProcessMode.cnx)
        {
            query = StringTable.goq(-1823334789) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        }
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823376984) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341970);
        this.SetStatus(status);
        // This step's query carries only month and year, with no crw field.
        query = StringTable.goq(-1823334827) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823377681) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823342028);
        this.SetStatus(status);
        query = StringTable.goq(-1823334853) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823377499) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823342072);
        this.SetStatus(status);
        query = StringTable.goq(-1823334888) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823334686) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341852);
        this.SetStatus(status);
        query = StringTable.goq(-1823334679) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823383402) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341885);
        this.SetStatus(status);
        query = StringTable.goq(-1823334734) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823383193) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341932);
        this.SetStatus(status);
        query = StringTable.goq(-1823334765) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823383100) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341200);
        this.SetStatus(status);
        query = StringTable.goq(-1823342219) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823342245) + ex.Message + StringTable.goq(-1823355094);
        }
        status = StringTable.goq(-1823341208);
        this.SetStatus(status);
        query = StringTable.goq(-1823342272) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823355763) + AppSettings.crw.ToString() + StringTable.goq(-1823247306);
        this.queryRunner.ofu(query);
        try
        {
            this.queryRunner.zjz();
        }
        catch (Exception ex)
        {
            this.errorCount++;
            this.errorMessages = this.errorMessages + StringTable.goq(-1823342303) + ex.Message + StringTable.goq(-1823355094);
        }
        // UpdateOptionState enables this checkbox only for the current month and year, and it
        // unchecks the box on every change. So this step runs only if the user ticked the box
        // after choosing the current period. Its query also omits crw.
        if (this.optionCheckEdit.Checked)
        {
            status = StringTable.goq(-1823247234);
            this.SetStatus(status);
            query = StringTable.goq(-1823247269) + month.ToString() + StringTable.goq(-1823355763) + year.ToString() + StringTable.goq(-1823247306);
            this.queryRunner.ofu(query);
            try
            {
                this.queryRunner.zjz();
            }
            catch (Exception ex)
            {
                this.errorCount++;
                this.errorMessages = this.errorMessages + StringTable.goq(-1823341247) + ex.Message + StringTable.goq(-1823355094);
            }
        }
        status = StringTable.goq(-1823341233);
        this.SetStatus(status);
        // On the worker thread InvokeRequired is true. Invoke is synchronous, so the worker waits
        // until OnProcessCompleted, including its message box, returns on the UI thread.
        if (base.InvokeRequired)
        {
            base.Invoke(new CompletionCallback(this.InvokeCompleted));
        }
    }
    private delegate void StatusCallback(string p0);
    /// <summary>
    /// When called from the worker, SetStatus re-invokes itself on the UI thread with the same
    /// text. That second call takes the direct path. The return stops the worker from also setting
    /// the label.
    /// </summary>
    private void SetStatus(string status)
    {
        if (this.statusLabel.InvokeRequired)
        {
            StatusCallback callback = new StatusCallback(this.SetStatus);
            base.Invoke(callback, new object[]
            {
                status
            });
            return;
        }
        this.statusLabel.Text = status;
        // Refresh repaints the label at once instead of waiting for the next paint cycle.
        this.Refresh();
    }
    /// <summary>
    /// Runs on the UI thread after every step has finished. When errorCount is zero it shows a
    /// plain success message. Otherwise it shows the accumulated errorMessages after a fixed
    /// header.
    /// </summary>
    private void OnProcessCompleted()
    {
        if (this.errorCount == 0)
        {
            MessageBox.Show(this, StringTable.goq(-1823341280), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            MessageBox.Show(this, StringTable.goq(-1823341309) + this.errorMessages, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // The option checkbox is not re-enabled directly here. UpdateOptionState decides that from
        // the selected period, and it also clears the check.
        this.closeButton.Enabled = true;
        this.processButton.Enabled = true;
        this.monthComboBox.Enabled = true;
        this.yearSpinEdit.Enabled = true;
        this.progressBar.Properties.Stopped = true;
        // Clearing the flag lets Form_FormClosing allow closing again.
        this.isProcessing = false;
        this.UpdateOptionState();
        this.Refresh();
    }
    private void Form_Load(object sender, EventArgs e)
    {
        this.InitializeForm();
    }
    private void closeButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }
    /// <summary>
    /// Enables the checkbox only when the chosen month and year equal DateTime.Now. Every call
    /// unchecks it, so changing the period always clears an earlier tick.
    /// </summary>
    private void UpdateOptionState()
    {
        int selectedMonth = ValueConverter.ypy(this.monthComboBox.Text);
        int selectedYear = Convert.ToInt32(this.yearSpinEdit.Text);
        int currentMonth = System.DateTime.Now.Month;
        int currentYear = System.DateTime.Now.Year;
        if (selectedMonth == currentMonth && selectedYear == currentYear)
        {
            this.optionCheckEdit.Enabled = true;
            this.optionCheckEdit.Checked = false;
            return;
        }
        this.optionCheckEdit.Enabled = false;
        this.optionCheckEdit.Checked = false;
    }
    private void processButton_Click(object sender, EventArgs e)
    {
        this.StartProcess();
    }
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.isProcessing)
        {
            // Cancels every close while a run is active, including the title-bar button. The Close
            // button is also disabled during the run.
            e.Cancel = true;
        }
    }
    private void monthComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateOptionState();
    }
    /// <summary>
    /// Spin and EditValueChanged are both handled, so the option state follows the year whichever
    /// way it changes.
    /// </summary>
    private void yearSpinEdit_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        this.UpdateOptionState();
    }
    private void yearSpinEdit_EditValueChanged(object sender, EventArgs e)
    {
        this.UpdateOptionState();
    }
    protected override void Dispose(bool disposing)
    {
        // Only the designer's component container is disposed here. The controls themselves are
        // disposed by the base Form.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates and lays out the controls and wires their event handlers. The year editor's range is
    /// bounded by the MinValue and MaxValue set here, and the month combo disables free typing, so
    /// the month is chosen from its list.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MonthlyReportForm));
        this.yearSpinEdit = new SpinEdit();
        this.monthComboBox = new ComboBoxEdit();
        this.periodLabel = new LabelControl();
        this.closeButton = new SimpleButton();
        this.processButton = new SimpleButton();
        this.progressBar = new MarqueeProgressBarControl();
        this.titleLabel = new LabelControl();
        this.descriptionLabel = new LabelControl();
        this.statusLabel = new LabelControl();
        this.optionLabel = new LabelControl();
        this.optionCheckEdit = new CheckEdit();
        this.yearSpinEdit.Properties.BeginInit();
        this.monthComboBox.Properties.BeginInit();
        this.progressBar.Properties.BeginInit();
        this.optionCheckEdit.Properties.BeginInit();
        base.SuspendLayout();
        this.yearSpinEdit.EditValue = new decimal(new int[]
        {
            2000,
            0,
            0,
            0
        });
        this.yearSpinEdit.Location = new Point(281, 240);
        this.yearSpinEdit.Name = StringTable.goq(-1823364474);
        this.yearSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton()
        });
        this.yearSpinEdit.Properties.DisplayFormat.FormatString = StringTable.goq(-1823363725);
        this.yearSpinEdit.Properties.Mask.EditMask = StringTable.goq(-1823363725);
        this.yearSpinEdit.Properties.MaxLength = 4;
        this.yearSpinEdit.Properties.MaxValue = new decimal(new int[]
        {
            2100,
            0,
            0,
            0
        });
        this.yearSpinEdit.Properties.MinValue = new decimal(new int[]
        {
            2000,
            0,
            0,
            0
        });
        this.yearSpinEdit.Size = new Size(57, 20);
        this.yearSpinEdit.TabIndex = 4;
        this.yearSpinEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.yearSpinEdit_Spin);
        this.yearSpinEdit.EditValueChanged += new EventHandler(this.yearSpinEdit_EditValueChanged);
        this.monthComboBox.Location = new Point(146, 240);
        this.monthComboBox.Name = StringTable.goq(-1823363720);
        this.monthComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.monthComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.monthComboBox.Properties.ValidateOnEnterKey = true;
        this.monthComboBox.Size = new Size(129, 20);
        this.monthComboBox.TabIndex = 3;
        this.monthComboBox.SelectedIndexChanged += new EventHandler(this.monthComboBox_SelectedIndexChanged);
        this.periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.periodLabel.Location = new Point(65, 243);
        this.periodLabel.Name = StringTable.goq(-1823356537);
        this.periodLabel.Size = new Size(75, 13);
        this.periodLabel.TabIndex = 2;
        this.periodLabel.Text = StringTable.goq(-1823362360);
        this.closeButton.Image = (Image)ButtonImages.snf();
        this.closeButton.Location = new Point(341, 404);
        this.closeButton.Name = StringTable.goq(-1823349533);
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 10;
        this.closeButton.Text = StringTable.goq(-1823357449);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        this.processButton.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.processButton.Appearance.Options.UseFont = true;
        this.processButton.Image = (Image)ButtonImages.smr();
        this.processButton.Location = new Point(165, 296);
        this.processButton.Name = StringTable.goq(-1823363707);
        this.processButton.Size = new Size(95, 32);
        this.processButton.TabIndex = 7;
        this.processButton.Text = StringTable.goq(-1823363979);
        this.processButton.Click += new EventHandler(this.processButton_Click);
        this.progressBar.EditValue = 0;
        this.progressBar.Location = new Point(38, 366);
        this.progressBar.Name = StringTable.goq(-1823230642);
        this.progressBar.Size = new Size(353, 18);
        this.progressBar.TabIndex = 9;
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.titleLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.titleLabel.Location = new Point(12, 12);
        this.titleLabel.Name = StringTable.goq(-1823356417);
        this.titleLabel.Size = new Size(403, 28);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = StringTable.goq(-1823341074);
        this.descriptionLabel.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new Point(12, 46);
        this.descriptionLabel.Name = StringTable.goq(-1823341117);
        this.descriptionLabel.Size = new Size(403, 181);
        this.descriptionLabel.TabIndex = 1;
        this.descriptionLabel.Text = StringTable.goq(-1823345371);
        this.statusLabel.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.statusLabel.Location = new Point(18, 342);
        this.statusLabel.Name = StringTable.goq(-1823230664);
        this.statusLabel.Size = new Size(403, 18);
        this.statusLabel.TabIndex = 8;
        this.statusLabel.Text = StringTable.goq(-1823345371);
        this.optionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.optionLabel.Location = new Point(18, 267);
        this.optionLabel.Name = StringTable.goq(-1823356481);
        this.optionLabel.Size = new Size(122, 13);
        this.optionLabel.TabIndex = 5;
        this.optionLabel.Text = StringTable.goq(-1823341108);
        this.optionCheckEdit.Location = new Point(146, 265);
        this.optionCheckEdit.Name = StringTable.goq(-1823341145);
        this.optionCheckEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.optionCheckEdit.Properties.Appearance.Options.UseFont = true;
        this.optionCheckEdit.Properties.Caption = string.Empty;
        this.optionCheckEdit.Size = new Size(42, 19);
        this.optionCheckEdit.TabIndex = 6;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(438, 442);
        base.Controls.Add(this.optionCheckEdit);
        base.Controls.Add(this.optionLabel);
        base.Controls.Add(this.statusLabel);
        base.Controls.Add(this.descriptionLabel);
        base.Controls.Add(this.titleLabel);
        base.Controls.Add(this.progressBar);
        base.Controls.Add(this.closeButton);
        base.Controls.Add(this.processButton);
        base.Controls.Add(this.yearSpinEdit);
        base.Controls.Add(this.monthComboBox);
        base.Controls.Add(this.periodLabel);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon)resources.GetObject(StringTable.goq(-1823356680));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.goq(-1823341158);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.goq(-1823341171);
        this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new EventHandler(this.Form_Load);
        this.yearSpinEdit.Properties.EndInit();
        this.monthComboBox.Properties.EndInit();
        this.progressBar.Properties.EndInit();
        this.optionCheckEdit.Properties.EndInit();
        base.ResumeLayout(false);
    }
    /// <summary>
    /// The target that RunProcess passes to Invoke. It forwards to OnProcessCompleted on the UI
    /// thread.
    /// </summary>
    private void InvokeCompleted()
    {
        this.OnProcessCompleted();
    }
}

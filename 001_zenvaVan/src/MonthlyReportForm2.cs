/*
 * Runs a month-end close from a modal dialog, doing the work on a background thread.
 * ProcessButton_Click checks the source choice, the period and the output file, then starts
 * RunGenerateForPeriod or RunGenerateCurrent on workerThread. Each run writes a config through
 * PrepareSimulationConfig and sends a long fixed sequence of commands through the shared
 * queryRunner. It also inserts a period header and line rows built from payment entries, then
 * calls ClosePeriod to move the period values held in AppSettings. Most steps log a failure and
 * carry on rather than stopping. Progress reaches the UI only through SetStatus and a final Invoke
 * of OnProcessFinished, while isRunning stops the form from closing during a run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class MonthlyReportForm2 : XtraForm {
	/// <summary>
	/// The one command runner every step uses. Each step loads its command into it and runs it
	/// before the next step starts. CheckExistingPeriods replaces this instance with a new one.
	/// </summary>
	private QueryRunner queryRunner;

	/// <summary>
	/// Thread that runs one of the two generate methods. Form_FormClosing clears it once no run is
	/// active.
	/// </summary>
	private Thread workerThread;

	private delegate void UiAction();

	private UiAction finishedAction;

	private LookupBinder lookupBinder;

	private RecordRepository recordRepository;

	/// <summary>
	/// True from the moment a worker thread starts until OnProcessFinished. While it is true,
	/// Form_FormClosing cancels every close request.
	/// </summary>
	private bool isRunning = false;

	private IContainer components = null;

	private SimpleButton closeButton;

	private SimpleButton processButton;

	private TextEdit patientBillEdit;

	private LabelControl patientBillLabel;

	private LabelControl hospitalBillLabel;

	private TextEdit hospitalBillEdit;

	private LabelControl bannerLabel;

	private LabelControl descriptionLabel;

	private SaveFileDialog saveFileDialog;

	private MarqueeProgressBarControl progressBar;

	private LabelControl statusLabel;

	private SimpleButton resultButton;

	private LabelControl fileLabel;

	private SimpleButton browseButton;

	private TextEdit filePathEdit;

	private LabelControl fileTitleLabel;

	private LabelControl lastPeriodLabel;

	private LabelControl periodNoteLabel;

	private TextEdit daysInMonthEdit;

	private ComboBoxEdit monthCombo;

	private LabelControl periodColonLabel;

	private LabelControl periodLabel;

	private SpinEdit yearSpin;

	private RadioGroup sourceRadioGroup;

	private LabelControl sourceLabel;

	private LabelControl sourceColonLabel;

	/// <summary>
	/// Log text from the last completed run. The worker assigns it just before it invokes the
	/// finish callback, and ResultButton_Click shows it.
	/// </summary>
	private string processLog = string.Empty;

	private delegate void StatusUpdate(string text);

	/// <summary>
	/// Creates the runner and the repository against the same ConnectionSettings.wgc value. Those
	/// two objects and the lookup binder then live for the whole life of the form.
	/// </summary>
	public MonthlyReportForm2()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.lookupBinder = new LookupBinder();
		this.recordRepository = new RecordRepository(ConnectionSettings.wgc);
		this.finishedAction = this.OnProcessFinished;
	}

	/// <summary>
	/// Adds a fixed suffix to GetPeriodPrefix, so the code depends on both the year spin and the
	/// month combo.
	/// </summary>
	private string GetPeriodCode()
	{
		return this.GetPeriodPrefix() + StringTable.goq(-1823233940);
	}

	private string GetPeriodPrefix()
	{
		// Builds the code from the year value, a separator string and the month number that
		// ValueConverter.ypy reads from the combo text. The month is formatted with a format
		// string.
		return this.yearSpin.Value.ToString() + StringTable.goq(-1823345371) + ValueConverter.ypy(this.monthCombo.Text).ToString(StringTable.goq(-1823390510));
	}

	/// <summary>
	/// Builds the first day of the last closed period, taking the year from AppSettings.csa and the
	/// month from AppSettings.crz. ClosePeriod writes both fields after a successful close.
	/// </summary>
	private DateTime GetLastClosedPeriod()
	{
		return new DateTime(AppSettings.csa, AppSettings.crz, 1);
	}

	/// <summary>
	/// Takes the first day of the month and year chosen in the form and adds one month. For
	/// example, December 2024 gives 1 January 2025, because AddMonths moves into the next year.
	/// </summary>
	private DateTime GetNextPeriodStart()
	{
		DateTime periodStart = new DateTime(Convert.ToInt32(this.yearSpin.Value), ValueConverter.ypy(this.monthCombo.Text), 1);
		return periodStart.AddMonths(1);
	}

	/// <summary>
	/// The worker threads call this too. When they do, InvokeRequired is true and the method
	/// re-enters itself on the UI thread through Invoke, so the label is only ever written from the
	/// UI thread.
	/// </summary>
	private void SetStatus(string text)
	{
		if (this.statusLabel.InvokeRequired)
		{
			StatusUpdate d = this.SetStatus;
			base.Invoke(d, new object[1]
			{
				text
			});
		}
		else
		{
			this.statusLabel.Text = text;
			// Refresh repaints the form straight away, so the new status shows even while the UI
			// thread is busy with other work.
			base.Refresh();
		}
	}

	private void Form_Load(object sender, EventArgs e)
	{
		this.InitializeForm();
	}

	/// <summary>
	/// Sets the file path field only when the dialog returns a non-blank name. Cancelling or
	/// choosing nothing leaves the earlier path in place.
	/// </summary>
	private void BrowseButton_Click(object sender, EventArgs e)
	{
		string text = string.Empty;
		this.saveFileDialog.FileName = string.Empty;
		this.saveFileDialog.Title = StringTable.goq(-1823231140);
		this.saveFileDialog.Filter = StringTable.goq(-1823231198);
		this.saveFileDialog.ShowDialog();
		if (!this.saveFileDialog.FileName.Trim().Equals(string.Empty))
		{
			text = this.saveFileDialog.FileName.Trim();
			this.filePathEdit.Text = text;
		}
	}

	/// <summary>
	/// Two branches, chosen by the source radio value. One closes a chosen past period, and the
	/// other runs the current-month pass. Each failed check shows a warning, writes a status line,
	/// resets isRunning and returns before any thread starts.
	/// </summary>
	private void ProcessButton_Click(object sender, EventArgs e)
	{
		string text = string.Empty;
		if (this.sourceRadioGroup.EditValue.Equals(StringTable.goq(-1823344838)))
		{
			if (this.filePathEdit.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show(StringTable.goq(-1823231230), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text = StringTable.goq(-1823231014);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			if (this.monthCombo.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show(StringTable.goq(-1823247126), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text = StringTable.goq(-1823247184);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			// The chosen year must match AppSettings.csc exactly as text, so a different year is
			// refused before the date check below.
			if (!AppSettings.csc.ToString().Equals(this.yearSpin.Text))
			{
				MessageBox.Show(StringTable.goq(-1823247188), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text = StringTable.goq(-1823246467);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			// The compared date takes the month from the month combo and the year from the spinner.
			// It is checked against the first day of the last closed period built from
			// AppSettings.
			int month = ValueConverter.ypy(this.monthCombo.Text);
			int year = Convert.ToInt32(this.yearSpin.EditValue);
			if (new DateTime(year, month, 1) < this.GetLastClosedPeriod())
			{
				MessageBox.Show(StringTable.goq(-1823246518) + ValueConverter.aat(AppSettings.crz) + StringTable.goq(-1823354307) + AppSettings.csa.ToString() + StringTable.goq(-1823355118), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text = StringTable.goq(-1823246564);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			if (MessageBox.Show(StringTable.goq(-1823234505), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				text = StringTable.goq(-1823234424);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			// CheckExistingPeriods returns 2 only after it has shown the rows it found. Its other
			// results, 1 and -1, both let the run go ahead.
			if (this.CheckExistingPeriods() == 2)
			{
				text = StringTable.goq(-1823234424);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			// Buttons are disabled and the marquee starts before the thread starts. This stops a
			// second click from starting a run while one is already going.
			this.isRunning = true;
			this.resultButton.Visible = false;
			this.closeButton.Enabled = false;
			this.processButton.Enabled = false;
			this.browseButton.Enabled = false;
			this.progressBar.Properties.Stopped = false;
			this.workerThread = new Thread(this.RunGenerateForPeriod);
			this.workerThread.Start();
		}
		else
		{
			// This branch checks only the output file and the confirmation. The month and year are
			// not read here, because RunGenerateCurrent uses today's date.
			if (this.filePathEdit.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show(StringTable.goq(-1823231230), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text = StringTable.goq(-1823231014);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			if (MessageBox.Show(StringTable.goq(-1823234505), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				text = StringTable.goq(-1823234424);
				this.SetStatus(text);
				this.isRunning = false;
				return;
			}
			this.isRunning = true;
			this.resultButton.Visible = false;
			this.closeButton.Enabled = false;
			this.processButton.Enabled = false;
			this.browseButton.Enabled = false;
			this.progressBar.Properties.Stopped = false;
			this.workerThread = new Thread(this.RunGenerateCurrent);
			this.workerThread.Start();
		}
	}

	/// <summary>
	/// Runs on the UI thread, reached through FinishCurrentRun or FinishPeriodRun, and undoes
	/// everything ProcessButton_Click disabled. The result button only appears here, so processLog
	/// is always set before the user can open it.
	/// </summary>
	private void OnProcessFinished()
	{
		this.closeButton.Enabled = true;
		this.processButton.Enabled = true;
		this.browseButton.Enabled = true;
		this.progressBar.Properties.Stopped = true;
		this.resultButton.Visible = true;
		this.isRunning = false;
		MessageBox.Show(this, StringTable.goq(-1823234156), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		base.Refresh();
	}

	private void ResultButton_Click(object sender, EventArgs e)
	{
		MessageForm form = new MessageForm(StringTable.goq(-1823233695), this.processLog);
		form.ShowDialog();
	}

	/// <summary>
	/// Cancels any close while a run is active, including a click on the close button. Otherwise it
	/// drops the thread reference.
	/// </summary>
	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.isRunning)
		{
			e.Cancel = true;
		}
		else
		{
			this.workerThread = null;
		}
	}

	private void YearSpin_EditValueChanged(object sender, EventArgs e)
	{
		this.UpdateDaysInMonth();
	}

	private void MonthCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdateDaysInMonth();
	}

	/// <summary>
	/// Shows the number of days in the chosen month, for example 29 for February 2024. When ypy
	/// returns 0, the field keeps its old value, because DateTime.DaysInMonth would throw for month
	/// 0.
	/// </summary>
	private void UpdateDaysInMonth()
	{
		int year = Convert.ToInt32(this.yearSpin.EditValue);
		int month = ValueConverter.ypy(this.monthCombo.Text);
		if (!month.Equals(0))
		{
			int num = DateTime.DaysInMonth(year, month);
			this.daysInMonthEdit.EditValue = num;
		}
	}

	private void SourceRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
	{
		string text = string.Empty;
		// Turns on the month and year pickers only for the source value that leads to
		// RunGenerateForPeriod, and changes the description text to match.
		if (this.sourceRadioGroup.EditValue.Equals(StringTable.goq(-1823344838)))
		{
			this.monthCombo.Enabled = true;
			this.yearSpin.Enabled = true;
			text = StringTable.goq(-1823246368);
		}
		else
		{
			this.monthCombo.Enabled = false;
			this.yearSpin.Enabled = false;
			text = StringTable.goq(-1823233954);
		}
		this.descriptionLabel.Text = text;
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
	/// Designer layout: places and sizes every control and wires up the event handlers. The year
	/// spin is limited to 2000 through 2100, and the dialog is fixed-size and centred on its
	/// parent.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MonthlyReportForm2));
		this.patientBillEdit = new TextEdit();
		this.patientBillLabel = new LabelControl();
		this.hospitalBillLabel = new LabelControl();
		this.hospitalBillEdit = new TextEdit();
		this.bannerLabel = new LabelControl();
		this.descriptionLabel = new LabelControl();
		this.saveFileDialog = new SaveFileDialog();
		this.progressBar = new MarqueeProgressBarControl();
		this.statusLabel = new LabelControl();
		this.fileLabel = new LabelControl();
		this.filePathEdit = new TextEdit();
		this.fileTitleLabel = new LabelControl();
		this.browseButton = new SimpleButton();
		this.resultButton = new SimpleButton();
		this.processButton = new SimpleButton();
		this.closeButton = new SimpleButton();
		this.lastPeriodLabel = new LabelControl();
		this.periodNoteLabel = new LabelControl();
		this.daysInMonthEdit = new TextEdit();
		this.monthCombo = new ComboBoxEdit();
		this.periodColonLabel = new LabelControl();
		this.periodLabel = new LabelControl();
		this.yearSpin = new SpinEdit();
		this.sourceRadioGroup = new RadioGroup();
		this.sourceLabel = new LabelControl();
		this.sourceColonLabel = new LabelControl();
		this.patientBillEdit.Properties.BeginInit();
		this.hospitalBillEdit.Properties.BeginInit();
		this.progressBar.Properties.BeginInit();
		this.filePathEdit.Properties.BeginInit();
		this.daysInMonthEdit.Properties.BeginInit();
		this.monthCombo.Properties.BeginInit();
		this.yearSpin.Properties.BeginInit();
		this.sourceRadioGroup.Properties.BeginInit();
		base.SuspendLayout();
		this.patientBillEdit.Location = new Point(146, 201);
		this.patientBillEdit.Name = StringTable.goq(-1823231284);
		this.patientBillEdit.Properties.ReadOnly = true;
		this.patientBillEdit.Size = new Size(244, 20);
		this.patientBillEdit.TabIndex = 5;
		this.patientBillEdit.TabStop = false;
		this.patientBillLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.patientBillLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.patientBillLabel.Location = new Point(31, 204);
		this.patientBillLabel.Name = StringTable.goq(-1823356417);
		this.patientBillLabel.Size = new Size(109, 13);
		this.patientBillLabel.TabIndex = 4;
		this.patientBillLabel.Text = StringTable.goq(-1823231300);
		this.hospitalBillLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.hospitalBillLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.hospitalBillLabel.Location = new Point(31, 178);
		this.hospitalBillLabel.Name = StringTable.goq(-1823356481);
		this.hospitalBillLabel.Size = new Size(109, 13);
		this.hospitalBillLabel.TabIndex = 2;
		this.hospitalBillLabel.Text = StringTable.goq(-1823231334);
		this.hospitalBillEdit.Location = new Point(146, 175);
		this.hospitalBillEdit.Name = StringTable.goq(-1823230606);
		this.hospitalBillEdit.Properties.ReadOnly = true;
		this.hospitalBillEdit.Size = new Size(244, 20);
		this.hospitalBillEdit.TabIndex = 3;
		this.hospitalBillEdit.TabStop = false;
		this.bannerLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.bannerLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.bannerLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.bannerLabel.Location = new Point(12, 12);
		this.bannerLabel.Name = StringTable.goq(-1823356537);
		this.bannerLabel.Size = new Size(448, 19);
		this.bannerLabel.TabIndex = 0;
		this.bannerLabel.Text = StringTable.goq(-1823233563);
		this.descriptionLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.descriptionLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.descriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		this.descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.descriptionLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.descriptionLabel.Location = new Point(12, 83);
		this.descriptionLabel.Name = StringTable.goq(-1823361980);
		this.descriptionLabel.Size = new Size(462, 86);
		this.descriptionLabel.TabIndex = 1;
		this.descriptionLabel.Text = StringTable.goq(-1823230634);
		this.progressBar.EditValue = 0;
		this.progressBar.Location = new Point(65, 414);
		this.progressBar.Name = StringTable.goq(-1823230642);
		this.progressBar.Size = new Size(353, 18);
		this.progressBar.TabIndex = 12;
		this.statusLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.statusLabel.Location = new Point(41, 391);
		this.statusLabel.Name = StringTable.goq(-1823230664);
		this.statusLabel.Size = new Size(403, 18);
		this.statusLabel.TabIndex = 11;
		this.statusLabel.Text = StringTable.goq(-1823345371);
		this.fileLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.fileLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.fileLabel.Location = new Point(41, 310);
		this.fileLabel.Name = StringTable.goq(-1823350467);
		this.fileLabel.Size = new Size(85, 13);
		this.fileLabel.TabIndex = 7;
		this.fileLabel.Text = StringTable.goq(-1823400821);
		this.filePathEdit.Location = new Point(132, 307);
		this.filePathEdit.Name = StringTable.goq(-1823400805);
		this.filePathEdit.Properties.ReadOnly = true;
		this.filePathEdit.Size = new Size(244, 20);
		this.filePathEdit.TabIndex = 8;
		this.filePathEdit.TabStop = false;
		this.fileTitleLabel.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.fileTitleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
		this.fileTitleLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		this.fileTitleLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.fileTitleLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.fileTitleLabel.Location = new Point(12, 282);
		this.fileTitleLabel.Name = StringTable.goq(-1823356906);
		this.fileTitleLabel.Size = new Size(467, 19);
		this.fileTitleLabel.TabIndex = 6;
		this.fileTitleLabel.Text = StringTable.goq(-1823233596);
		this.browseButton.Image = ButtonImages.sjq();
		this.browseButton.Location = new Point(382, 305);
		this.browseButton.Name = StringTable.goq(-1823230674);
		this.browseButton.Size = new Size(78, 24);
		this.browseButton.TabIndex = 9;
		this.browseButton.Text = StringTable.goq(-1823242520);
		this.browseButton.Click += BrowseButton_Click;
		this.resultButton.Image = ButtonImages.sko();
		this.resultButton.Location = new Point(249, 452);
		this.resultButton.Name = StringTable.goq(-1823448997);
		this.resultButton.Size = new Size(127, 25);
		this.resultButton.TabIndex = 13;
		this.resultButton.Text = StringTable.goq(-1823449019);
		this.resultButton.Visible = false;
		this.resultButton.Click += ResultButton_Click;
		this.processButton.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.processButton.Appearance.Options.UseFont = true;
		this.processButton.Image = ButtonImages.smr();
		this.processButton.Location = new Point(193, 339);
		this.processButton.Name = StringTable.goq(-1823363707);
		this.processButton.Size = new Size(95, 32);
		this.processButton.TabIndex = 10;
		this.processButton.Text = StringTable.goq(-1823376507);
		this.processButton.Click += ProcessButton_Click;
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Image = (Image)resources.GetObject(StringTable.goq(-1823349746));
		this.closeButton.Location = new Point(382, 452);
		this.closeButton.Name = StringTable.goq(-1823349533);
		this.closeButton.Size = new Size(84, 24);
		this.closeButton.TabIndex = 14;
		this.closeButton.Text = StringTable.goq(-1823357449);
		this.lastPeriodLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.lastPeriodLabel.Location = new Point(308, 12);
		this.lastPeriodLabel.Name = StringTable.goq(-1823361899);
		this.lastPeriodLabel.Size = new Size(158, 13);
		this.lastPeriodLabel.TabIndex = 70;
		this.lastPeriodLabel.Text = StringTable.goq(-1823345371);
		this.periodNoteLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.periodNoteLabel.Location = new Point(209, 253);
		this.periodNoteLabel.Name = StringTable.goq(-1823372792);
		this.periodNoteLabel.Size = new Size(258, 13);
		this.periodNoteLabel.TabIndex = 81;
		this.periodNoteLabel.Text = StringTable.goq(-1823246621);
		this.daysInMonthEdit.Location = new Point(209, 227);
		this.daysInMonthEdit.Name = StringTable.goq(-1823246661);
		this.daysInMonthEdit.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
		this.daysInMonthEdit.Properties.AppearanceReadOnly.TextOptions.HAlignment = HorzAlignment.Center;
		this.daysInMonthEdit.Properties.ReadOnly = true;
		this.daysInMonthEdit.Size = new Size(46, 20);
		this.daysInMonthEdit.TabIndex = 80;
		this.daysInMonthEdit.TabStop = false;
		this.monthCombo.Location = new Point(261, 227);
		this.monthCombo.Name = StringTable.goq(-1823246680);
		this.monthCombo.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.monthCombo.Properties.DropDownRows = 12;
		this.monthCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
		this.monthCombo.Properties.ValidateOnEnterKey = true;
		this.monthCombo.Size = new Size(129, 20);
		this.monthCombo.TabIndex = 78;
		this.monthCombo.SelectedIndexChanged += MonthCombo_SelectedIndexChanged;
		this.periodColonLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.periodColonLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.periodColonLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.periodColonLabel.Location = new Point(186, 227);
		this.periodColonLabel.Name = StringTable.goq(-1823367147);
		this.periodColonLabel.Size = new Size(17, 20);
		this.periodColonLabel.TabIndex = 77;
		this.periodColonLabel.Text = StringTable.goq(-1823357694);
		this.periodLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.periodLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.periodLabel.Location = new Point(5, 227);
		this.periodLabel.Name = StringTable.goq(-1823350657);
		this.periodLabel.Size = new Size(181, 20);
		this.periodLabel.TabIndex = 76;
		this.periodLabel.Text = StringTable.goq(-1823246690);
		this.yearSpin.EditValue = new decimal(new int[4]
		{
			2000,
			0,
			0,
			0
		});
		this.yearSpin.Location = new Point(396, 227);
		this.yearSpin.Name = StringTable.goq(-1823245981);
		this.yearSpin.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton()
		});
		this.yearSpin.Properties.DisplayFormat.FormatString = StringTable.goq(-1823363725);
		this.yearSpin.Properties.Mask.EditMask = StringTable.goq(-1823363725);
		this.yearSpin.Properties.MaxLength = 4;
		this.yearSpin.Properties.MaxValue = new decimal(new int[4]
		{
			2100,
			0,
			0,
			0
		});
		this.yearSpin.Properties.MinValue = new decimal(new int[4]
		{
			2000,
			0,
			0,
			0
		});
		this.yearSpin.Size = new Size(57, 20);
		this.yearSpin.TabIndex = 79;
		this.yearSpin.EditValueChanged += YearSpin_EditValueChanged;
		this.sourceRadioGroup.EditValue = StringTable.goq(-1823353212);
		this.sourceRadioGroup.Location = new Point(146, 39);
		this.sourceRadioGroup.Name = StringTable.goq(-1823245999);
		this.sourceRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.sourceRadioGroup.Properties.Appearance.Options.UseBackColor = true;
		this.sourceRadioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
		this.sourceRadioGroup.Properties.Items.AddRange(new RadioGroupItem[1]
		{
			new RadioGroupItem(StringTable.goq(-1823353212), StringTable.goq(-1823246013))
		});
		this.sourceRadioGroup.Size = new Size(328, 23);
		this.sourceRadioGroup.TabIndex = 84;
		this.sourceRadioGroup.SelectedIndexChanged += SourceRadioGroup_SelectedIndexChanged;
		this.sourceLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.sourceLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.sourceLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.sourceLabel.Location = new Point(9, 40);
		this.sourceLabel.Name = StringTable.goq(-1823226610);
		this.sourceLabel.Size = new Size(118, 20);
		this.sourceLabel.TabIndex = 82;
		this.sourceLabel.Text = StringTable.goq(-1823246053);
		this.sourceColonLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.sourceColonLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		this.sourceColonLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.sourceColonLabel.Location = new Point(133, 40);
		this.sourceColonLabel.Name = StringTable.goq(-1823449235);
		this.sourceColonLabel.Size = new Size(17, 20);
		this.sourceColonLabel.TabIndex = 83;
		this.sourceColonLabel.Text = StringTable.goq(-1823357694);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(486, 493);
		base.Controls.Add(this.sourceRadioGroup);
		base.Controls.Add(this.sourceLabel);
		base.Controls.Add(this.sourceColonLabel);
		base.Controls.Add(this.periodNoteLabel);
		base.Controls.Add(this.daysInMonthEdit);
		base.Controls.Add(this.monthCombo);
		base.Controls.Add(this.periodColonLabel);
		base.Controls.Add(this.periodLabel);
		base.Controls.Add(this.yearSpin);
		base.Controls.Add(this.lastPeriodLabel);
		base.Controls.Add(this.fileTitleLabel);
		base.Controls.Add(this.fileLabel);
		base.Controls.Add(this.browseButton);
		base.Controls.Add(this.filePathEdit);
		base.Controls.Add(this.resultButton);
		base.Controls.Add(this.statusLabel);
		base.Controls.Add(this.progressBar);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.bannerLabel);
		base.Controls.Add(this.hospitalBillLabel);
		base.Controls.Add(this.hospitalBillEdit);
		base.Controls.Add(this.patientBillLabel);
		base.Controls.Add(this.patientBillEdit);
		base.Controls.Add(this.processButton);
		base.Controls.Add(this.closeButton);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)resources.GetObject(StringTable.goq(-1823356680));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.goq(-1823246072);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.goq(-1823245828);
		base.FormClosing += Form_FormClosing;
		base.Load += Form_Load;
		this.patientBillEdit.Properties.EndInit();
		this.hospitalBillEdit.Properties.EndInit();
		this.progressBar.Properties.EndInit();
		this.filePathEdit.Properties.EndInit();
		this.daysInMonthEdit.Properties.EndInit();
		this.monthCombo.Properties.EndInit();
		this.yearSpin.Properties.EndInit();
		this.sourceRadioGroup.Properties.EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Runs on Load. The year is set to today's year, and the pickers start disabled to match the
	/// default radio choice. The last closed period label and both bill fields come from
	/// AppSettings values.
	/// </summary>
	private void InitializeForm()
	{
		ValueConverter.aas(this.monthCombo);
		this.yearSpin.Value = (decimal)DateTime.Today.Year;
		this.monthCombo.Enabled = false;
		this.yearSpin.Enabled = false;
		this.descriptionLabel.Text = StringTable.goq(-1823233954);
		this.lastPeriodLabel.Text = StringTable.goq(-1823233906) + this.GetLastClosedPeriod().ToString(StringTable.goq(-1823386384));
		this.statusLabel.Text = StringTable.goq(-1823231908);
		this.hospitalBillEdit.EditValue = AppSettings.csu;
		this.patientBillEdit.EditValue = AppSettings.cst;
		this.progressBar.Properties.Stopped = true;
		this.resultButton.Visible = false;
		this.isRunning = false;
	}

	/// <summary>
	/// Sends a three-part query with the start of the period after the chosen one as its parameter.
	/// It returns -1 when ofu reports a failure. It returns 1 when no table comes back, and 2 after
	/// showing any rows found in a ResultDialog. An empty table leaves the result at -1.
	/// </summary>
	private int CheckExistingPeriods()
	{
		string text = string.Empty;
		int num = -1;
		string firstCode = StringTable.goq(-1823233174);
		string secondCode = StringTable.goq(-1823233214);
		string thirdCode = StringTable.goq(-1823233221);
		text += StringTable.goq(-1823233257);
		text = text + StringTable.goq(-1823233265) + firstCode + StringTable.goq(-1823233090);
		text += StringTable.goq(-1823232700);
		text = text + StringTable.goq(-1823232719) + secondCode + StringTable.goq(-1823232544);
		text += StringTable.goq(-1823232700);
		text = text + StringTable.goq(-1823233265) + thirdCode + StringTable.goq(-1823232137);
		text += StringTable.goq(-1823232508);
		// Replaces the shared runner with a new instance on every call, so the worker threads
		// later use this new runner.
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu(StringTable.goq(-1823362992), this.GetNextPeriodStart());
		DataTable dataTable = null;
		// A positive return from this ofu overload counts as failure here, and the method returns
		// -1 straight away.
		if (this.queryRunner.ofu(StringTable.goq(-1823345680), ref dataTable) > 0)
		{
			return num;
		}
		if (dataTable == null)
		{
			num = 1;
		}
		else if (dataTable.Rows.Count > 0)
		{
			ResultDialog dialog = new ResultDialog();
			dialog.SetGridData(dataTable);
			dialog.SetMessage(string.Format(StringTable.goq(-1823232316), new object[0]));
			dialog.ShowDialog();
			num = 2;
		}
		return num;
	}

	/// <summary>
	/// Picks a config path and an init path under the startup folder, based on what
	/// ConnectionSettings.wgd returns. It then writes a content string built from the two bill
	/// fields, the chosen file path and several AppSettings values through ValueConverter.aas.
	/// </summary>
	private void PrepareSimulationConfig(ref string log)
	{
		string iniResult = null;
		this.SetStatus(StringTable.goq(-1823231747));
		string configPath = string.Empty;
		string initPath = string.Empty;
		string location = ConnectionSettings.wgd();
		if (location.Equals(StringTable.goq(-1823356323)))
		{
			configPath = Application.StartupPath + StringTable.goq(-1823427908);
			initPath = Application.StartupPath + StringTable.goq(-1823231964);
		}
		else if (location.Equals(StringTable.goq(-1823356359)))
		{
			configPath = Application.StartupPath + StringTable.goq(-1823427216);
			initPath = Application.StartupPath + StringTable.goq(-1823231994);
		}
		else
		{
			configPath = Application.StartupPath + StringTable.goq(-1823427216);
			initPath = Application.StartupPath + StringTable.goq(-1823231994);
		}
		// The environment variable is set only while ValueConverter.aas runs and is cleared right
		// after, so later steps do not see it.
		Environment.SetEnvironmentVariable(StringTable.goq(-1823427135), AppSettings.csr);
		string content = StringTable.goq(-1823427146) + this.hospitalBillEdit.Text.Trim() + StringTable.goq(-1823427168) + AppSettings.csq.ToString() + StringTable.goq(-1823427181) + AppSettings.css + StringTable.goq(-1823231783) + this.filePathEdit.Text.Trim() + StringTable.goq(-1823231836) + AppSettings.crq + this.patientBillEdit.Text.Trim() + StringTable.goq(-1823355561);
		ValueConverter.aas(configPath, initPath, content, ref iniResult, ref log);
		Environment.SetEnvironmentVariable(StringTable.goq(-1823427135), string.Empty);
		this.SetStatus(StringTable.goq(-1823231872));
	}

	/// <summary>
	/// Loads a command into the shared runner and binds parameters taken from the list in name,
	/// value pairs. With four items, i takes the values 0 and 2. An odd trailing item is never
	/// bound. A failure adds the error text and message to the log and raises errorCount, and never
	/// stops the caller.
	/// </summary>
	private void ExecuteStep(string sql, string okText, string errorText, ref string log, ref int errorCount, params object[] parameters)
	{
		this.queryRunner.ofu(sql);
		for (int i = 0; i + 1 < parameters.Length; i += 2)
		{
			this.queryRunner.ofu((string)parameters[i], parameters[i + 1]);
		}
		try
		{
			this.queryRunner.ofv();
			log += okText;
		}
		catch (Exception ex)
		{
			errorCount++;
			log = log + errorText + ex.Message + StringTable.goq(-1823355094);
		}
	}

	/// <summary>
	/// Inserts the header row for a period. Some field values are fixed, such as a constant 1;
	/// others come from AppSettings and AppContext, plus the current time. It returns false only
	/// when the insert throws a DataAccessException. Any other exception reaches the caller.
	/// </summary>
	private bool InsertPeriodHeader(string periodCode, DateTime periodDate, string flag, ref string log, ref int errorCount)
	{
		this.queryRunner.ofu(QueryRunner.CommandOption.Insert, StringTable.goq(-1823256168));
		this.queryRunner.ofv(StringTable.goq(-1823373964), (object)periodCode);
		this.queryRunner.ofv(StringTable.goq(-1823374061), (object)AppSettings.crt);
		this.queryRunner.ofv(StringTable.goq(-1823345512), (object)AppSettings.crv);
		this.queryRunner.ofv(StringTable.goq(-1823373854), 1);
		this.queryRunner.ofv(StringTable.goq(-1823373840), periodDate);
		this.queryRunner.ofv(StringTable.goq(-1823256181), periodDate);
		this.queryRunner.ofv(StringTable.goq(-1823343491), (object)flag);
		this.queryRunner.ofv(StringTable.goq(-1823373877), (object)AppContext.vur);
		this.queryRunner.ofv(StringTable.goq(-1823342991), DateTime.Now);
		// One of the values bound here is a name looked up through lookupBinder.GetCodeName.
		this.queryRunner.ofv(StringTable.goq(-1823256456), (object)this.lookupBinder.GetCodeName(StringTable.goq(-1823349084)));
		try
		{
			this.queryRunner.ofw();
			log += StringTable.goq(-1823256470);
			return true;
		}
		catch (DataAccessException ex)
		{
			errorCount++;
			log = log + StringTable.goq(-1823256518) + ex.Message + StringTable.goq(-1823355094);
			return false;
		}
	}

	/// <summary>
	/// Joins the period code, AppSettings.crt, the current tick count and the line number, with a
	/// separator between each. The tick count makes each id differ between calls, and the trailing
	/// number, for example 3, shows the line's position in the run.
	/// </summary>
	private string BuildLineId(string periodCode, int lineNo)
	{
		string separator = StringTable.goq(-1823345371);
		return string.Concat(new string[7]
		{
			periodCode,
			separator,
			AppSettings.crt,
			separator,
			DateTime.Now.Ticks.ToString(),
			separator,
			lineNo.ToString()
		});
	}

	/// <summary>
	/// Only loads the insert and binds its values. The caller runs it, so it can decide how to log
	/// failures. The extended value is amount times rate; for example, amount 150 at rate 2 binds
	/// 300.
	/// </summary>
	private void AddLineInsertParameters(string insertSql, string lineId, int lineNo, string periodCode, string paymentNo, string paymentRef, double amount, string remark, double rate)
	{
		this.queryRunner.ofu(QueryRunner.CommandOption.Insert, insertSql);
		this.queryRunner.ofv(StringTable.goq(-1823374217), (object)lineId);
		this.queryRunner.ofv(StringTable.goq(-1823374234), lineNo);
		this.queryRunner.ofv(StringTable.goq(-1823373964), (object)periodCode);
		this.queryRunner.ofv(StringTable.goq(-1823382102), (object)paymentNo);
		this.queryRunner.ofv(StringTable.goq(-1823255888), (object)paymentRef);
		this.queryRunner.ofv(StringTable.goq(-1823373847), amount);
		this.queryRunner.ofv(StringTable.goq(-1823382138), (object)remark);
		this.queryRunner.ofv(StringTable.goq(-1823382493), rate);
		this.queryRunner.ofv(StringTable.goq(-1823363019), amount * rate);
		this.queryRunner.ofv(StringTable.goq(-1823342991), DateTime.Now);
	}

	/// <summary>
	/// Updates the line matched by two filters: filterField must equal sourceId, and the payment
	/// number field must equal paymentNo. The update sets the line id, period code, a fixed flag
	/// and a timestamp. A DataAccessException is logged and counted.
	/// </summary>
	private void UpdateLineSource(string lineId, string periodCode, string filterField, string sourceId, string paymentNo, string okText, string errorText, ref string log, ref int errorCount)
	{
		this.queryRunner.ofu(QueryRunner.CommandOption.Update, StringTable.goq(-1823255228));
		this.queryRunner.ofw(StringTable.goq(-1823255239), (object)lineId);
		this.queryRunner.ofw(StringTable.goq(-1823255256), (object)periodCode);
		this.queryRunner.ofw(StringTable.goq(-1823255086), (object)StringTable.goq(-1823360491));
		this.queryRunner.ofw(StringTable.goq(-1823342991), DateTime.Now);
		this.queryRunner.ofu(filterField, StringTable.goq(-1823358931), (object)sourceId, StringTable.goq(-1823255090));
		this.queryRunner.ofu(StringTable.goq(-1823381983), StringTable.goq(-1823358931), (object)paymentNo, string.Empty);
		try
		{
			this.queryRunner.ofw();
			log += okText;
		}
		catch (DataAccessException ex)
		{
			errorCount++;
			log = log + errorText + ex.Message + StringTable.goq(-1823355094);
		}
	}

	/// <summary>
	/// Runs a two-statement command built from the period's month and year. The four AppSettings
	/// fields are written only after that command succeeds, so a failure leaves the stored current
	/// period as it was.
	/// </summary>
	private void ClosePeriod(DateTime period, ref string log, ref int errorCount)
	{
		this.SetStatus(StringTable.goq(-1823255477));
		string text = StringTable.goq(-1823393896) + period.Month.ToString() + StringTable.goq(-1823255510) + period.Year.ToString() + StringTable.goq(-1823255334);
		text = text + StringTable.goq(-1823393896) + period.Month.ToString() + StringTable.goq(-1823255385) + period.Year.ToString() + StringTable.goq(-1823254703);
		this.queryRunner.ofu(text);
		try
		{
			this.queryRunner.ofv();
			// csd and crz both take the month, and csc and csa both take the year.
			// GetLastClosedPeriod and the year check in ProcessButton_Click read these fields.
			AppSettings.csd = period.Month;
			AppSettings.csc = period.Year;
			AppSettings.crz = period.Month;
			AppSettings.csa = period.Year;
			log += StringTable.goq(-1823254724);
		}
		catch (Exception ex)
		{
			errorCount++;
			log = log + StringTable.goq(-1823254783) + ex.Message + StringTable.goq(-1823355094);
		}
	}

	/// <summary>
	/// Worker for the current-month pass, with the period fixed to the first day of today's month.
	/// A failed header insert or a failed entry query returns straight away, so the follow-up steps
	/// and ClosePeriod do not run.
	/// </summary>
	private void RunGenerateCurrent()
	{
		string log = null;
		string text = string.Empty;
		int errorCount = 0;
		this.PrepareSimulationConfig(ref log);
		int month = DateTime.Now.Month;
		int year = DateTime.Now.Year;
		DateTime periodStart = new DateTime(year, month, 1);
		DateTime rangeStart;
		DateTime rangeEnd;
		PageCache.GetMonthRange(periodStart, out rangeStart, out rangeEnd);
		this.ExecuteStep(StringTable.goq(-1823235371), StringTable.goq(-1823235397), StringTable.goq(-1823235432), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823234718), StringTable.goq(-1823234749), StringTable.goq(-1823234784), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823256125));
		// The period code is built here from the period start, not from the form. It ends with the
		// same suffix that GetPeriodCode uses.
		string batchCode = AppSettings.crw.ToString();
		string periodCode = periodStart.Year.ToString() + StringTable.goq(-1823345371) + periodStart.Month.ToString(StringTable.goq(-1823390510)) + StringTable.goq(-1823233940);
		DateTime periodDate = new DateTime(periodStart.Year, periodStart.Month, 1);
		string insertSql = StringTable.goq(-1823256151);
		string flag = StringTable.goq(-1823360491);
		int lineNo = 0;
		if (!this.InsertPeriodHeader(periodCode, periodDate, flag, ref log, ref errorCount))
		{
			this.processLog = log;
			if (base.InvokeRequired)
			{
				base.Invoke(new UiAction(this.FinishCurrentRun));
			}
			return;
		}
		text = StringTable.goq(-1823256563) + batchCode + StringTable.goq(-1823460572) + AppSettings.crv + StringTable.goq(-1823255601);
		this.queryRunner.ofu(text);
		DataTable dataTable = null;
		if (this.queryRunner.ofu(StringTable.goq(-1823345680), ref dataTable) > 0)
		{
			this.processLog = log;
			if (base.InvokeRequired)
			{
				base.Invoke(new UiAction(this.FinishCurrentRun));
			}
			return;
		}
		// Each row is trimmed, then used only when both payment fields are non-blank and both
		// amount and rate are positive. lineNo counts only the rows that are used, so line numbers
		// have no gaps.
		foreach (DataRow row in dataTable.Rows)
		{
			string paymentNo = ValueConverter.yqk(row[StringTable.goq(-1823381983)]);
			string paymentRef = ValueConverter.yqk(row[StringTable.goq(-1823359020)]);
			double amount = ValueConverter.yql(row[StringTable.goq(-1823446281)]);
			string remark = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);
			double rate = ValueConverter.yql(row[StringTable.goq(-1823381147)]);
			ValueConverter.yqk(row[StringTable.goq(-1823350179)]);
			paymentNo = paymentNo.Trim();
			paymentRef = paymentRef.Trim();
			remark = remark.Trim();
			if (!paymentNo.Equals(string.Empty) && !paymentRef.Equals(string.Empty) && amount > 0.0 && rate > 0.0)
			{
				lineNo++;
				string lineId = this.BuildLineId(periodCode, lineNo);
				this.AddLineInsertParameters(insertSql, lineId, lineNo, periodCode, paymentNo, paymentRef, amount, remark, rate);
				try
				{
					this.queryRunner.ofw();
					log += StringTable.goq(-1823255901);
				}
				catch (DataAccessException ex)
				{
					errorCount++;
					log = log + StringTable.goq(-1823255181) + ex.Message + StringTable.goq(-1823355094);
				}
				// After the insert, a second update runs even when the insert failed. It sets four
				// fields to empty strings and fixes the flag on the row matched by a constant
				// filter value and the payment number.
				this.queryRunner.ofu(QueryRunner.CommandOption.Update, StringTable.goq(-1823255228));
				this.queryRunner.ofw(StringTable.goq(-1823255239), (object)lineId);
				this.queryRunner.ofw(StringTable.goq(-1823255256), (object)periodCode);
				this.queryRunner.ofw(StringTable.goq(-1823255275), (object)string.Empty);
				this.queryRunner.ofw(StringTable.goq(-1823255291), (object)string.Empty);
				this.queryRunner.ofw(StringTable.goq(-1823255049), (object)string.Empty);
				this.queryRunner.ofw(StringTable.goq(-1823255072), (object)string.Empty);
				this.queryRunner.ofw(StringTable.goq(-1823255086), (object)StringTable.goq(-1823360491));
				this.queryRunner.ofw(StringTable.goq(-1823342991), DateTime.Now);
				this.queryRunner.ofu(StringTable.goq(-1823255075), StringTable.goq(-1823358931), (object)StringTable.goq(-1823358843), StringTable.goq(-1823255090));
				this.queryRunner.ofu(StringTable.goq(-1823381983), StringTable.goq(-1823358931), (object)paymentNo, string.Empty);
				try
				{
					this.queryRunner.ofw();
				}
				catch (DataAccessException ex2)
				{
					errorCount++;
					log = log + StringTable.goq(-1823255116) + ex2.Message + StringTable.goq(-1823355094);
				}
			}
		}
		// A fixed chain of follow-up commands. They run in order because later ones may depend on
		// rows written by earlier ones, and each failure is only logged.
		this.SetStatus(StringTable.goq(-1823234806));
		this.ExecuteStep(StringTable.goq(-1823255437), StringTable.goq(-1823234616), StringTable.goq(-1823234651), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823230957));
		this.ExecuteStep(StringTable.goq(-1823230734), StringTable.goq(-1823230762), StringTable.goq(-1823230800), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823230825));
		this.ExecuteStep(StringTable.goq(-1823230093), StringTable.goq(-1823230121), StringTable.goq(-1823230153), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823230184));
		this.ExecuteStep(StringTable.goq(-1823229961), StringTable.goq(-1823229991), StringTable.goq(-1823230025), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823230058));
		this.ExecuteStep(StringTable.goq(-1823230066), StringTable.goq(-1823230381), StringTable.goq(-1823230391), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823230424), StringTable.goq(-1823230451), StringTable.goq(-1823230229), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823230262));
		this.ExecuteStep(StringTable.goq(-1823230294), StringTable.goq(-1823230321), StringTable.goq(-1823229586), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823229913));
		this.ExecuteStep(StringTable.goq(-1823229950), StringTable.goq(-1823229718), StringTable.goq(-1823229753), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823229787), StringTable.goq(-1823229811), StringTable.goq(-1823229074), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823229108));
		this.ExecuteStep(StringTable.goq(-1823229144), StringTable.goq(-1823228943), StringTable.goq(-1823228973), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823229002), StringTable.goq(-1823229025), StringTable.goq(-1823229319), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823229348));
		this.ExecuteStep(StringTable.goq(-1823230294), StringTable.goq(-1823229378), StringTable.goq(-1823229413), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823228670));
		this.ExecuteStep(StringTable.goq(-1823228417), StringTable.goq(-1823228478), StringTable.goq(-1823228506), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823228529), StringTable.goq(-1823228819), StringTable.goq(-1823228879), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823228898));
		this.ExecuteStep(StringTable.goq(-1823228687), StringTable.goq(-1823228710), StringTable.goq(-1823228748), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823228773), StringTable.goq(-1823228033), StringTable.goq(-1823228071), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823228100));
		this.ExecuteStep(StringTable.goq(-1823228129), StringTable.goq(-1823227936), StringTable.goq(-1823227958), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823228015), StringTable.goq(-1823228299), StringTable.goq(-1823228321), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823228374), StringTable.goq(-1823228403), StringTable.goq(-1823228208), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823228232), StringTable.goq(-1823228260), StringTable.goq(-1823235716), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823235775));
		this.ExecuteStep(StringTable.goq(-1823235800), StringTable.goq(-1823235597), StringTable.goq(-1823235626), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823235650), StringTable.goq(-1823235711), StringTable.goq(-1823235995), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823236046));
		this.ExecuteStep(StringTable.goq(-1823236055), StringTable.goq(-1823235856), StringTable.goq(-1823235858), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823235895));
		this.ExecuteStep(StringTable.goq(-1823235932), StringTable.goq(-1823235953), StringTable.goq(-1823235246), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823235270), StringTable.goq(-1823235304), StringTable.goq(-1823235074), ref log, ref errorCount);
		this.ExecuteStep(StringTable.goq(-1823235135), StringTable.goq(-1823235162), StringTable.goq(-1823235196), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823235473));
		this.ExecuteStep(StringTable.goq(-1823235515), StringTable.goq(-1823235540), StringTable.goq(-1823235342), ref log, ref errorCount);
		// Moves the stored period to today's month, then hands the log to the UI thread.
		this.ClosePeriod(periodStart, ref log, ref errorCount);
		this.processLog = log;
		if (base.InvokeRequired)
		{
			base.Invoke(new UiAction(this.FinishCurrentRun));
		}
	}

	/// <summary>
	/// Worker for a chosen past period. It reads the month and year from the form and works on the
	/// following month, nextPeriod. In order, it clears and rebuilds that month's tables, posts
	/// category totals, inserts header and line rows, runs the follow-up chain and closes the
	/// period.
	/// </summary>
	private void RunGenerateForPeriod()
	{
		string log = null;
		string text = string.Empty;
		int errorCount = 0;
		this.PrepareSimulationConfig(ref log);
		int month = ValueConverter.ypy(this.monthCombo.Text);
		int year = Convert.ToInt32(this.yearSpin.EditValue);
		DateTime selectedStart = new DateTime(year, month, 1);
		// selectedEnd is the last millisecond of the chosen month. For March 2024, selectedStart
		// is 1 March 00:00 and selectedEnd is 31 March 23:59:59.999.
		DateTime selectedEnd = selectedStart.AddMonths(1).AddMilliseconds(-1.0);
		DateTime rangeStart;
		DateTime rangeEnd;
		PageCache.GetMonthRange(selectedStart, out rangeStart, out rangeEnd);
		// Replaces the end that GetMonthRange returned with the first day of the next month. That
		// is the same date as nextPeriod.
		rangeEnd = this.GetNextPeriodStart();
		DateTime nextPeriod = selectedStart.AddMonths(1);
		// Suffix added to the names of several tables in the commands below. It is formatted from
		// nextPeriod, so the suffix follows the month being opened, not the month chosen.
		string tableSuffix = nextPeriod.ToString(StringTable.goq(-1823344961));
		DateTime nextPeriodStart = this.GetNextPeriodStart();
		this.SetStatus(StringTable.goq(-1823254545));
		this.ExecuteStep(StringTable.goq(-1823254603), StringTable.goq(-1823254938), StringTable.goq(-1823254971), ref log, ref errorCount, StringTable.goq(-1823254927), nextPeriod);
		this.SetStatus(StringTable.goq(-1823254995));
		text = StringTable.goq(-1823254815) + tableSuffix + StringTable.goq(-1823254151);
		this.ExecuteStep(text, StringTable.goq(-1823253622), StringTable.goq(-1823253943), ref log, ref errorCount, StringTable.goq(-1823343354), rangeStart, StringTable.goq(-1823253605), rangeEnd);
		this.SetStatus(StringTable.goq(-1823253775));
		text = StringTable.goq(-1823254815) + tableSuffix + StringTable.goq(-1823253814);
		this.ExecuteStep(text, StringTable.goq(-1823252724), StringTable.goq(-1823252560), ref log, ref errorCount, StringTable.goq(-1823343354), rangeStart, StringTable.goq(-1823253605), rangeEnd);
		this.SetStatus(StringTable.goq(-1823252871));
		this.ExecuteStep(StringTable.goq(-1823252928), StringTable.goq(-1823252990), StringTable.goq(-1823252753), ref log, ref errorCount, StringTable.goq(-1823254927), nextPeriod);
		this.SetStatus(StringTable.goq(-1823252803));
		this.ExecuteStep(StringTable.goq(-1823252859), StringTable.goq(-1823260339), StringTable.goq(-1823260386), ref log, ref errorCount, StringTable.goq(-1823459451), AppSettings.crv, StringTable.goq(-1823254927), nextPeriod, StringTable.goq(-1823425213), 1);
		this.SetStatus(StringTable.goq(-1823260180));
		this.ExecuteStep(StringTable.goq(-1823260255), StringTable.goq(-1823260548), StringTable.goq(-1823260604), ref log, ref errorCount, StringTable.goq(-1823254927), nextPeriod);
		this.SetStatus(StringTable.goq(-1823260655));
		// The widest step: it binds the range start, selectedEnd three times, the AppContext user
		// value, two AppSettings values and a constant 1.
		this.ExecuteStep(StringTable.goq(-1823260422), StringTable.goq(-1823260536), StringTable.goq(-1823259817), ref log, ref errorCount, StringTable.goq(-1823343354), rangeStart, StringTable.goq(-1823253605), selectedEnd, StringTable.goq(-1823343133), selectedEnd, StringTable.goq(-1823343124), selectedEnd, StringTable.goq(-1823260525), AppContext.vur, StringTable.goq(-1823418287), AppSettings.crv, StringTable.goq(-1823425213), 1, StringTable.goq(-1823260513), AppSettings.crw);
		this.SetStatus(StringTable.goq(-1823259865));
		string firstCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347374));
		string totalCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347390));
		string secondCode = this.lookupBinder.GetCodeName(StringTable.goq(-1823347402));
		text = StringTable.goq(-1823259892) + tableSuffix + StringTable.goq(-1823398463) + AppSettings.crv + StringTable.goq(-1823259688) + AppContext.vur + StringTable.goq(-1823259717);
		this.queryRunner.ofu(text);
		this.queryRunner.ofu(StringTable.goq(-1823260525), (object)AppContext.vur);
		DataTable dataTable = null;
		if (this.queryRunner.ofu(StringTable.goq(-1823260115), ref dataTable) > 0)
		{
			this.processLog = log;
			if (base.InvokeRequired)
			{
				base.Invoke(new UiAction(this.FinishPeriodRun));
			}
			return;
		}
		double firstTotal = 0.0;
		double secondTotal = 0.0;
		double grandTotal = 0.0;
		string summarySql = StringTable.goq(-1823259906) + tableSuffix + StringTable.goq(-1823260019);
		// Each row's value comes from LookupBinder.ComputeAdjustment, using its unit code and two
		// amounts. Rows whose code matches one of the three looked-up codes are added to a running
		// total. Every other row gets its own summary insert straight away.
		foreach (DataRow row in dataTable.Rows)
		{
			string code = ValueConverter.yqk(row[StringTable.goq(-1823345149)]);
			string unitCode = ValueConverter.yqk(row[StringTable.goq(-1823344821)]);
			double firstValue = ValueConverter.yql(row[StringTable.goq(-1823260157)]);
			double secondValue = ValueConverter.yql(row[StringTable.goq(-1823260148)]);
			double adjusted = LookupBinder.ComputeAdjustment(unitCode, firstValue, secondValue);
			if (code.Equals(firstCode))
			{
				firstTotal += adjusted;
			}
			if (code.Equals(secondCode))
			{
				secondTotal += adjusted;
			}
			if (code.Equals(totalCode))
			{
				grandTotal += adjusted;
			}
			if (!code.Equals(firstCode) && !code.Equals(secondCode) && !code.Equals(totalCode))
			{
				this.ExecuteStep(summarySql, StringTable.goq(-1823259343), StringTable.goq(-1823259389), ref log, ref errorCount, StringTable.goq(-1823343337), code, StringTable.goq(-1823418287), AppSettings.crv, StringTable.goq(-1823425213), 1, StringTable.goq(-1823259303), adjusted, StringTable.goq(-1823260525), AppContext.vur, StringTable.goq(-1823259324), DateTime.Now);
			}
		}
		// The totals roll up in a chain, and only grandTotal is written. For example, first 10,
		// second 20 and total 5 become second 30 and grand 35.
		secondTotal += firstTotal;
		grandTotal += secondTotal;
		this.ExecuteStep(summarySql, StringTable.goq(-1823259178), StringTable.goq(-1823259260), ref log, ref errorCount, StringTable.goq(-1823343337), totalCode, StringTable.goq(-1823418287), AppSettings.crv, StringTable.goq(-1823425213), 1, StringTable.goq(-1823259303), grandTotal, StringTable.goq(-1823260525), AppContext.vur, StringTable.goq(-1823259324), DateTime.Now);
		this.SetStatus(StringTable.goq(-1823256125));
		string periodCode = nextPeriod.Year.ToString() + StringTable.goq(-1823345371) + nextPeriod.Month.ToString(StringTable.goq(-1823390510)) + StringTable.goq(-1823233940);
		DateTime periodDate = new DateTime(nextPeriod.Year, nextPeriod.Month, 1);
		string insertSql = StringTable.goq(-1823256151);
		string flag = StringTable.goq(-1823360491);
		int lineNo = 0;
		// Its return value is ignored here, unlike in RunGenerateCurrent, so the line inserts
		// below still run after a failed header.
		this.InsertPeriodHeader(periodCode, periodDate, flag, ref log, ref errorCount);
		this.queryRunner.ofu(StringTable.goq(-1823259585));
		// The entry query's month and year come from the chosen period, while the rows are written
		// under the next period's code.
		this.queryRunner.ofu(StringTable.goq(-1823258787), ValueConverter.ypy(this.monthCombo.Text));
		this.queryRunner.ofu(StringTable.goq(-1823258802), Convert.ToInt32(this.yearSpin.Value));
		dataTable = null;
		if (this.queryRunner.ofu(StringTable.goq(-1823345680), ref dataTable) > 0)
		{
			this.processLog = log;
			if (base.InvokeRequired)
			{
				base.Invoke(new UiAction(this.FinishPeriodRun));
			}
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			string paymentNo = ValueConverter.yqk(row[StringTable.goq(-1823381983)]);
			string paymentRef = ValueConverter.yqk(row[StringTable.goq(-1823419473)]);
			double amount = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
			string remark = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);
			double rate = ValueConverter.yql(row[StringTable.goq(-1823381847)]);
			string note = ValueConverter.yqk(row[StringTable.goq(-1823350179)]);
			ValueConverter.yqk(row[StringTable.goq(-1823372220)]);
			string sourceId = ValueConverter.yqk(row[StringTable.goq(-1823258821)]);
			paymentNo = paymentNo.Trim();
			paymentRef = paymentRef.Trim();
			remark = remark.Trim();
			note = note.Trim();
			// Unlike the current-month pass, this one accepts any non-zero amount, so negative
			// amounts become lines as well. The rate must still be positive.
			if (!paymentNo.Equals(string.Empty) && !paymentRef.Equals(string.Empty) && amount != 0.0 && rate > 0.0)
			{
				lineNo++;
				string lineId = this.BuildLineId(periodCode, lineNo);
				this.AddLineInsertParameters(insertSql, lineId, lineNo, periodCode, paymentNo, paymentRef, amount, remark, rate);
				try
				{
					this.queryRunner.ofw();
					// CheckPendingEntry runs only when the insert succeeds, because an exception
					// skips it.
					this.recordRepository.CheckPendingEntry(paymentNo, paymentRef, remark, amount, note);
					log += StringTable.goq(-1823255901);
				}
				catch (DataAccessException ex)
				{
					errorCount++;
					log = log + StringTable.goq(-1823255181) + ex.Message + StringTable.goq(-1823355094);
				}
				// Three updates join the new line to its source row through three different filter
				// fields. They run even when the insert above failed.
				this.UpdateLineSource(lineId, periodCode, StringTable.goq(-1823255239), sourceId, paymentNo, StringTable.goq(-1823258839), StringTable.goq(-1823255116), ref log, ref errorCount);
				this.UpdateLineSource(lineId, periodCode, StringTable.goq(-1823255275), sourceId, paymentNo, StringTable.goq(-1823258653), StringTable.goq(-1823258694), ref log, ref errorCount);
				this.UpdateLineSource(lineId, periodCode, StringTable.goq(-1823255049), sourceId, paymentNo, StringTable.goq(-1823259018), StringTable.goq(-1823259063), ref log, ref errorCount);
			}
		}
		this.SetStatus(StringTable.goq(-1823229191));
		string valueField = StringTable.goq(-1823259131);
		string firstName = StringTable.goq(-1823258976);
		string secondName = StringTable.goq(-1823258274);
		string thirdName = StringTable.goq(-1823258127);
		string fourthName = StringTable.goq(-1823258200);
		// Builds a batch of five statements that combine four names with one value field. The same
		// period parameter is bound to all of them.
		text = StringTable.goq(-1823258547) + firstName + StringTable.goq(-1823258614) + valueField + StringTable.goq(-1823346516);
		text = text + StringTable.goq(-1823258397) + secondName + StringTable.goq(-1823258443) + valueField + StringTable.goq(-1823346516);
		text = text + StringTable.goq(-1823258477) + thirdName + StringTable.goq(-1823258443) + valueField + StringTable.goq(-1823346516);
		text = text + StringTable.goq(-1823257756) + firstName + StringTable.goq(-1823258443) + valueField + StringTable.goq(-1823346516);
		text = text + StringTable.goq(-1823257822) + fourthName + StringTable.goq(-1823258443) + valueField + StringTable.goq(-1823346516);
		this.ExecuteStep(text, StringTable.goq(-1823257612), StringTable.goq(-1823257642), ref log, ref errorCount, StringTable.goq(-1823362992), this.GetNextPeriodStart());
		text = StringTable.goq(-1823257675) + secondName + StringTable.goq(-1823257992);
		text = text + StringTable.goq(-1823258010) + thirdName + StringTable.goq(-1823257992);
		text = text + StringTable.goq(-1823258070) + fourthName + StringTable.goq(-1823257992);
		this.ExecuteStep(text, StringTable.goq(-1823228605), StringTable.goq(-1823228612), ref log, ref errorCount, StringTable.goq(-1823362992), this.GetNextPeriodStart());
		string periodParameter = StringTable.goq(-1823362992);
		this.SetStatus(StringTable.goq(-1823230957));
		this.ExecuteStep(StringTable.goq(-1823257874), StringTable.goq(-1823230762), StringTable.goq(-1823230800), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823230825));
		this.ExecuteStep(StringTable.goq(-1823257948), StringTable.goq(-1823230121), StringTable.goq(-1823230153), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823230184));
		this.ExecuteStep(StringTable.goq(-1823257245), StringTable.goq(-1823229991), StringTable.goq(-1823230025), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823230058));
		this.ExecuteStep(StringTable.goq(-1823257284), StringTable.goq(-1823230381), StringTable.goq(-1823230391), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823257164), StringTable.goq(-1823230451), StringTable.goq(-1823230229), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823229913));
		this.ExecuteStep(StringTable.goq(-1823257487), StringTable.goq(-1823229718), StringTable.goq(-1823229753), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823257357), StringTable.goq(-1823229811), StringTable.goq(-1823229074), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823229108));
		this.ExecuteStep(StringTable.goq(-1823257422), StringTable.goq(-1823228943), StringTable.goq(-1823228973), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823256782), StringTable.goq(-1823229025), StringTable.goq(-1823229319), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823228670));
		this.ExecuteStep(StringTable.goq(-1823256590), StringTable.goq(-1823228478), StringTable.goq(-1823228506), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823256704), StringTable.goq(-1823228819), StringTable.goq(-1823228879), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823228898));
		this.ExecuteStep(StringTable.goq(-1823256999), StringTable.goq(-1823228710), StringTable.goq(-1823228748), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823256877), StringTable.goq(-1823228033), StringTable.goq(-1823228071), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823228100));
		this.ExecuteStep(StringTable.goq(-1823256914), StringTable.goq(-1823227936), StringTable.goq(-1823227958), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823248123), StringTable.goq(-1823228299), StringTable.goq(-1823228321), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		// These two steps are bound by month and year numbers instead of by the next period's
		// start date.
		this.ExecuteStep(StringTable.goq(-1823248285), StringTable.goq(-1823228403), StringTable.goq(-1823228208), ref log, ref errorCount, StringTable.goq(-1823258787), month, StringTable.goq(-1823258802), year);
		this.ExecuteStep(StringTable.goq(-1823248340), StringTable.goq(-1823228260), StringTable.goq(-1823235716), ref log, ref errorCount, StringTable.goq(-1823258787), month, StringTable.goq(-1823258802), year);
		this.SetStatus(StringTable.goq(-1823235775));
		this.ExecuteStep(StringTable.goq(-1823248166), StringTable.goq(-1823235597), StringTable.goq(-1823235626), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823247509), StringTable.goq(-1823235711), StringTable.goq(-1823235995), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823236046));
		this.ExecuteStep(StringTable.goq(-1823247367), StringTable.goq(-1823235856), StringTable.goq(-1823235858), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823235895));
		this.ExecuteStep(StringTable.goq(-1823247429), StringTable.goq(-1823235953), StringTable.goq(-1823235246), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823247795), StringTable.goq(-1823235304), StringTable.goq(-1823235074), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823247678), StringTable.goq(-1823235162), StringTable.goq(-1823235196), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823235473));
		this.ExecuteStep(StringTable.goq(-1823247717), StringTable.goq(-1823235540), StringTable.goq(-1823235342), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823247059), StringTable.goq(-1823235397), StringTable.goq(-1823235432), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.ExecuteStep(StringTable.goq(-1823246941), StringTable.goq(-1823234749), StringTable.goq(-1823234784), ref log, ref errorCount, periodParameter, this.GetNextPeriodStart());
		this.SetStatus(StringTable.goq(-1823234806));
		this.ExecuteStep(StringTable.goq(-1823234592), StringTable.goq(-1823234616), StringTable.goq(-1823234651), ref log, ref errorCount);
		this.SetStatus(StringTable.goq(-1823247234));
		int currentMonth = DateTime.Now.Month;
		int currentYear = DateTime.Now.Year;
		// The current month and year, not the chosen period, are joined straight into the text of
		// this command.
		text = StringTable.goq(-1823247269) + currentMonth.ToString() + StringTable.goq(-1823355763) + currentYear.ToString() + StringTable.goq(-1823247306);
		this.ExecuteStep(text, StringTable.goq(-1823247297), StringTable.goq(-1823247358), ref log, ref errorCount);
		// Closes nextPeriod, so the stored period moves to the month after the chosen one.
		this.ClosePeriod(nextPeriod, ref log, ref errorCount);
		this.processLog = log;
		if (base.InvokeRequired)
		{
			base.Invoke(new UiAction(this.FinishPeriodRun));
		}
	}

	/// <summary>
	/// Kept as a separate target for Invoke; it only passes through to OnProcessFinished.
	/// </summary>
	private void FinishCurrentRun()
	{
		this.OnProcessFinished();
	}

	private void FinishPeriodRun()
	{
		this.OnProcessFinished();
	}
}

/*
 * Exports every row of one query result into a freshly created Excel or Access file, on a
 * background thread so the form stays responsive. StartConversion checks the target path, deletes
 * any existing file and calls OpenTarget, which opens an OleDb session and runs one setup command
 * before RunConversion starts on workerThread. RunConversion inserts rows one at a time through a
 * reused parameterized command, sends progress to the UI through SetProgress, and appends per-row
 * failures to errorLog. isRunning blocks closing while a run is active, and conversionSucceeded
 * keeps the open-file button inert until a run ends with an empty log.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed class ImportForm2: XtraForm
{
	private delegate void ResetCallback();

	private delegate void ProgressCallback(int value);

	/// <summary>
	/// Runs queries against the application's own database; RunConversion uses it for a preparatory
	/// statement and then to fetch the rows to export.
	/// </summary>
	private QueryRunner queryRunner;

	private LookupBinder lookupBinder;

	private ComboBinder comboBinder;

	/// <summary>
	/// Thread running RunConversion; it is cleared when the user confirms a stop.
	/// </summary>
	private Thread workerThread;

	private ResetCallback runFinishedCallback;

	private ResetCallback runStoppedCallback;

	/// <summary>
	/// Set true in StartConversion before the target is opened and false when a run ends or is
	/// stopped; Form_FormClosing cancels closing while it is true.
	/// </summary>
	private bool isRunning;

	/// <summary>
	/// Row count of the fetched table, used as the divisor for the progress percentage.
	/// </summary>
	private double totalRows;

	/// <summary>
	/// Opened by OpenTarget; its connection is shared with RunConversion's insert command, and
	/// RunConversion closes it after the last row.
	/// </summary>
	private OleDbSession session;

	private OleDbConnection connection;

	/// <summary>
	/// Reset to 0 at each start and set to 1 only when a run ends with nothing logged;
	/// btnOpenFile_Click requires it to be nonzero.
	/// </summary>
	private int conversionSucceeded;

	/// <summary>
	/// Cleared at each start, grows by one entry per failed row, and is replaced by a fixed message
	/// when no row failed.
	/// </summary>
	private string errorLog = string.Empty;

	private IContainer components;

	private TextEdit txtFile;

	private LabelControl lblFile;

	private OpenFileDialog openFileDialog;

	private SimpleButton btnProcess;

	private ProgressBarControl progressBar;

	private SimpleButton btnClose;

	private SimpleButton btnShowLog;

	private LabelControl lblDescription;

	private LabelControl lblTitle;

	private LabelControl lblWarning;

	private SaveFileDialog saveFileDialog;

	private SimpleButton btnOpenFile;

	private LabelControl lblFormat;

	private ComboBoxEdit cmbFormat;

	private SimpleButton btnBrowse;

	public ImportForm2()
	{
		InitializeComponent();
		queryRunner = new QueryRunner(ConnectionSettings.wgc);
		lookupBinder = new LookupBinder();
		comboBinder = new ComboBinder(ConnectionSettings.wgc);
		InitializeOptions();
		runFinishedCallback = ResetAfterRun;
		runStoppedCallback = ResetAfterStop;
		isRunning = false;
	}

	/// <summary>
	/// Clears the format items before adding the two choices, because both the constructor and
	/// Form_Load call this and the items would otherwise be added twice; the second choice is
	/// selected by default.
	/// </summary>
	private void InitializeOptions()
	{
		lblDescription.Text = StringTable.goq(-1823282614);
		cmbFormat.Enabled = true;
		cmbFormat.Properties.Items.Clear();
		cmbFormat.Properties.Items.Add(StringTable.goq(-1823273647));
		cmbFormat.Properties.Items.Add(StringTable.goq(-1823273635));
		cmbFormat.EditValue = StringTable.goq(-1823273635);
		if (PlatformInfo.apb() == 64)
		{
			lblWarning.Visible = true;
		}
	}

	private void RunConversion()
	{
		string query = string.Empty;
		double percent;
		double counter;
		string nama = string.Empty;
		string alamat = string.Empty;
		string aisle = string.Empty;
		string rak = string.Empty;
		string row = string.Empty;
		string col = string.Empty;
		string lev = string.Empty;
		string stokALR = string.Empty;
		string stokALH = string.Empty;
		string stokJTR = string.Empty;
		string stokJTH = string.Empty;
		string stokLMR = string.Empty;
		string stokLMH = string.Empty;
		string rusak = string.Empty;
		string tmp = string.Empty;
		string expreg = StringTable.goq(-1823277425);
		string stokprom = StringTable.goq(-1823353212);
		string endstok = string.Empty;
		double lastupdate = 0.0;
		double errorCount = percent = counter = 0.0;
		double price = 0.0;
		DataTable table;
		queryRunner.ofu(StringTable.goq(-1823281693));
		table = null;
		// A positive return from the fetch counts as failure, and the method returns before any
		// row is written.
		if (queryRunner.ofu(StringTable.goq(-1823220643), ref table) > 0)
		{
			session.Close();
			isRunning = false;
			if (base.InvokeRequired)
			{
				Invoke(runStoppedCallback);
			}
			return;
		}
		totalRows = table.Rows.Count;
		double total = totalRows;
		// One command serves every row. OleDb binds parameters by position, not by name, so the
		// order of the AddWithValue calls below must match the order of the placeholders in the
		// insert text.
		OleDbCommand oleDbCommand = new OleDbCommand();
		oleDbCommand.Connection = connection;
		oleDbCommand.CommandType = CommandType.Text;
		foreach (DataRow item in table.Rows)
		{
			counter += 1.0;
			try
			{
				// For example, row 25 of 200 gives 12.5, which Convert.ToInt32 rounds to even, so
				// the bar shows 12.
				percent = counter / total * 100.0;
			}
			catch (Exception)
			{
				percent = 1.0;
			}
			SetProgress(Convert.ToInt32(percent));
			try
			{
				nama = ValueConverter.yqk(item[StringTable.goq(-1823221240)]);
				alamat = ValueConverter.yqk(item[StringTable.goq(-1823364511)]);
				aisle = ValueConverter.yqk(item[StringTable.goq(-1823461814)]);
				rak = ValueConverter.yqk(item[StringTable.goq(-1823225445)]);
				row = ValueConverter.yqk(item[StringTable.goq(-1823225466)]);
				col = ValueConverter.yqk(item[StringTable.goq(-1823225743)]);
				lev = ValueConverter.yqk(item[StringTable.goq(-1823225758)]);
				stokALR = ValueConverter.yqk(item[StringTable.goq(-1823225748)]);
				stokALH = ValueConverter.yqk(item[StringTable.goq(-1823461877)]);
				stokJTR = ValueConverter.yqk(item[StringTable.goq(-1823225665)]);
				stokJTH = ValueConverter.yqk(item[StringTable.goq(-1823225646)]);
				stokLMR = ValueConverter.yqk(item[StringTable.goq(-1823225652)]);
				stokLMH = ValueConverter.yqk(item[StringTable.goq(-1823225762)]);
				rusak = ValueConverter.yqk(item[StringTable.goq(-1823225781)]);
				tmp = ValueConverter.yqk(item[StringTable.goq(-1823372111)]);
				price = ValueConverter.yql(item[StringTable.goq(-1823219942)]);
				// The first format option uses one insert text and also binds price; the other
				// option's text takes one parameter fewer, so the price parameter is added only
				// for the first option.
				query = cmbFormat.EditValue.Equals(StringTable.goq(-1823273647)) ? StringTable.goq(-1823281753) : StringTable.goq(-1823281383);
				oleDbCommand.CommandText = query;
				// Clearing the parameters drops the previous row's values before this row's values
				// are bound.
				oleDbCommand.Parameters.Clear();
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284156), nama);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284176), alamat);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284164), aisle);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284178), rak);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284198), row);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284214), col);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823283980), lev);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823283993), stokALR);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284010), stokALH);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284003), stokJTR);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284023), stokJTH);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284038), stokLMR);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284054), stokLMH);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823284076), rusak);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823264105), tmp);
				if (cmbFormat.EditValue.Equals(StringTable.goq(-1823273647)))
				{
					oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823283421), price);
				}
				// These four values are the same for every row: two fixed strings, an empty string
				// and zero.
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823281510), expreg);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823281526), stokprom);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823305349), endstok);
				oleDbCommand.Parameters.AddWithValue(StringTable.goq(-1823305367), lastupdate);
				oleDbCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// A failing row is logged with its item name, and the loop carries on with the
				// next row.
				errorCount += 1.0;
				errorLog = errorLog + StringTable.goq(-1823273378) + nama + StringTable.goq(-1823273400) + ex.Message + StringTable.goq(-1823355094);
			}
		}
		// The session is closed once, after all rows, before the UI is told the run is over.
		session.Close();
		if (errorLog.Trim().Equals(string.Empty))
		{
			errorLog = StringTable.goq(-1823273430);
			conversionSucceeded = 1;
		}
		isRunning = false;
		// This runs on the worker thread, so OnWorkerFinished is marshalled to the UI thread to
		// restore the controls and show the completion message.
		if (base.InvokeRequired)
		{
			Invoke(new ResetCallback(OnWorkerFinished));
		}
	}

	/// <summary>
	/// btnProcess works as both start and stop: while its caption is the running caption, a click
	/// asks for confirmation and stops the worker instead of starting a new run.
	/// </summary>
	private void StartConversion()
	{
		conversionSucceeded = 0;
		if (btnProcess.Text.Equals(StringTable.goq(-1823217740)))
		{
			if (MessageBox.Show(StringTable.goq(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				workerThread.Abort();
				workerThread = null;
				session.Close();
				isRunning = false;
				ResetAfterRun();
			}
			return;
		}
		string fileName = txtFile.Text.Trim();
		if (fileName.Equals(string.Empty))
		{
			MessageBox.Show(StringTable.goq(-1823266293), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		errorLog = string.Empty;
		btnProcess.Enabled = Enabled;
		btnClose.Enabled = false;
		btnOpenFile.Enabled = false;
		btnProcess.Text = StringTable.goq(-1823217740);
		btnBrowse.Enabled = false;
		cmbFormat.Enabled = false;
		btnShowLog.Visible = false;
		isRunning = true;
		// An existing file is deleted so that OpenTarget creates the target from scratch.
		try
		{
			if (File.Exists(fileName))
			{
				File.Delete(fileName);
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.goq(-1823282256) + ex.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			ResetAfterOpenError();
			return;
		}
		// When OpenTarget returns nonzero, the controls are restored and no worker thread is
		// started.
		if (OpenTarget() != 0)
		{
			ResetAfterOpenError();
			return;
		}
		workerThread = new Thread(RunConversion);
		workerThread.Start();
	}

	/// <summary>
	/// When called from the worker, this re-invokes itself on the UI thread; Invoke blocks the
	/// worker until the bar has been updated.
	/// </summary>
	private void SetProgress(int i)
	{
		if (progressBar.InvokeRequired)
		{
			ProgressCallback method = SetProgress;
			Invoke(method, new object[1]
			{
				i
			});
			return;
		}
		progressBar.Position = i;
		Refresh();
	}

	/// <summary>
	/// Restores the idle state of the controls and shows the completion message; it runs after a
	/// normal finish and after a confirmed stop.
	/// </summary>
	private void ResetAfterRun()
	{
		btnProcess.Enabled = true;
		btnClose.Enabled = true;
		btnOpenFile.Enabled = true;
		btnShowLog.Visible = true;
		btnProcess.Text = StringTable.goq(-1823376507);
		progressBar.Position = 0;
		btnBrowse.Enabled = true;
		cmbFormat.Enabled = true;
		MessageBox.Show(this, StringTable.goq(-1823266098), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void ResetAfterStop()
	{
		btnProcess.Enabled = true;
		btnClose.Enabled = true;
		btnOpenFile.Enabled = true;
		btnShowLog.Visible = true;
		btnProcess.Text = StringTable.goq(-1823376507);
		progressBar.Position = 0;
		btnBrowse.Enabled = true;
		cmbFormat.Enabled = true;
		isRunning = false;
		MessageBox.Show(this, StringTable.goq(-1823283645), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	/// <summary>
	/// Restores the controls as ResetAfterRun does, but shows no message.
	/// </summary>
	private void ResetAfterOpenError()
	{
		btnProcess.Enabled = true;
		btnClose.Enabled = true;
		btnOpenFile.Enabled = true;
		btnShowLog.Visible = true;
		btnProcess.Text = StringTable.goq(-1823376507);
		progressBar.Position = 0;
		btnBrowse.Enabled = true;
		cmbFormat.Enabled = true;
		isRunning = false;
	}

	private void btnProcess_Click(object sender, EventArgs e)
	{
		StartConversion();
	}

	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (isRunning)
		{
			e.Cancel = true;
		}
	}

	private void btnClose_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void btnShowLog_Click(object sender, EventArgs e)
	{
		using (MessageForm messageForm = new MessageForm(StringTable.goq(-1823265433), errorLog))
		{
			messageForm.ShowDialog();
		}
	}

	private void btnBrowse_Click(object sender, EventArgs e)
	{
		string fileName = string.Empty;
		saveFileDialog.FileName = string.Empty;
		saveFileDialog.Title = StringTable.goq(-1823442299);
		// The first format option takes its filter from OleDbSession.GetProviderKeyword(); the
		// other option uses a fixed filter string.
		saveFileDialog.Filter = cmbFormat.EditValue.Equals(StringTable.goq(-1823273647)) ? OleDbSession.GetProviderKeyword() : StringTable.goq(-1823265489);
		saveFileDialog.ShowDialog();
		if (!saveFileDialog.FileName.Trim().Equals(string.Empty))
		{
			fileName = saveFileDialog.FileName.Trim();
			txtFile.Text = fileName;
		}
	}

	private void btnOpenFile_Click(object sender, EventArgs e)
	{
		string fileName = txtFile.Text.Trim();
		// The file can be opened only after a run in this session finished with an empty log.
		if (fileName != string.Empty && conversionSucceeded != 0)
		{
			ValueConverter.yqv(fileName);
		}
		else
		{
			MessageBox.Show(this, StringTable.goq(-1823265522), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void Form_Load(object sender, EventArgs e)
	{
		InitializeOptions();
	}

	/// <summary>
	/// The warning is shown when PlatformInfo.apb() returns 64 or when the second option is chosen,
	/// and the second check's text overrides the first. The path is cleared so that a file chosen
	/// under the previous format is not reused.
	/// </summary>
	private void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
	{
		lblWarning.Visible = false;
		if (PlatformInfo.apb() == 64)
		{
			lblWarning.Visible = true;
			lblWarning.Text = StringTable.goq(-1823273650);
		}
		if (cmbFormat.EditValue.Equals(StringTable.goq(-1823273635)))
		{
			lblWarning.Visible = true;
			lblWarning.Text = StringTable.goq(-1823278121);
		}
		txtFile.EditValue = string.Empty;
	}

	/// <summary>
	/// Returns 0 on success and -1 on failure. The second format option opens through OpenFallback,
	/// the other through Open(false). On success it keeps the connection and runs one setup
	/// statement chosen by format. An exception is shown in a message box and reported as -1.
	/// </summary>
	private int OpenTarget()
	{
		int status = 0;
		int openResult = 0;
		string query = string.Empty;
		status = -1;
		int failureStatus;
		bool opened = false;
		string fileName = txtFile.Text.Trim();
		try
		{
			session = new OleDbSession(fileName);
			openResult = cmbFormat.EditValue.Equals(StringTable.goq(-1823273635)) ? session.OpenFallback() : session.Open(false);
			if (openResult != 0)
			{
				failureStatus = status;
			}
			else
			{
				opened = true;
				connection = session.GetConnection();
				query = cmbFormat.EditValue.Equals(StringTable.goq(-1823273647)) ? StringTable.goq(-1823305377) : StringTable.goq(-1823305669);
				new OleDbCommand(query, connection).ExecuteNonQuery();
				status = 0;
				return status;
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.goq(-1823282256) + ex.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (opened)
			{
				session.Close();
			}
			failureStatus = status;
		}
		return failureStatus;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ImportForm2));
		txtFile = new TextEdit();
		lblFile = new LabelControl();
		openFileDialog = new OpenFileDialog();
		btnProcess = new SimpleButton();
		progressBar = new ProgressBarControl();
		btnClose = new SimpleButton();
		btnShowLog = new SimpleButton();
		lblDescription = new LabelControl();
		lblTitle = new LabelControl();
		lblWarning = new LabelControl();
		saveFileDialog = new SaveFileDialog();
		btnOpenFile = new SimpleButton();
		lblFormat = new LabelControl();
		cmbFormat = new ComboBoxEdit();
		btnBrowse = new SimpleButton();
		txtFile.Properties.BeginInit();
		progressBar.Properties.BeginInit();
		cmbFormat.Properties.BeginInit();
		SuspendLayout();
		txtFile.Location = new Point(99, 236);
		txtFile.Name = StringTable.goq(-1823400805);
		txtFile.Properties.ReadOnly = true;
		txtFile.Size = new Size(244, 20);
		txtFile.TabIndex = 9;
		lblFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblFile.AutoSizeMode = LabelAutoSizeMode.None;
		lblFile.Location = new Point(11, 239);
		lblFile.Name = StringTable.goq(-1823350467);
		lblFile.Size = new Size(85, 13);
		lblFile.TabIndex = 21;
		lblFile.Text = StringTable.goq(-1823277869);
		btnProcess.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btnProcess.Appearance.Options.UseFont = true;
		btnProcess.Image = ButtonImages.smr();
		btnProcess.Location = new Point(185, 334);
		btnProcess.Name = StringTable.goq(-1823363707);
		btnProcess.Size = new Size(95, 32);
		btnProcess.TabIndex = 26;
		btnProcess.Text = StringTable.goq(-1823376507);
		btnProcess.Click += btnProcess_Click;
		progressBar.Location = new Point(42, 300);
		progressBar.Name = StringTable.goq(-1823216945);
		progressBar.Size = new Size(381, 18);
		progressBar.TabIndex = 28;
		btnClose.Image = (Image)componentResourceManager.GetObject(StringTable.goq(-1823349746));
		btnClose.Location = new Point(383, 406);
		btnClose.Name = StringTable.goq(-1823349533);
		btnClose.Size = new Size(84, 25);
		btnClose.TabIndex = 29;
		btnClose.Text = StringTable.goq(-1823357449);
		btnClose.Click += btnClose_Click;
		btnShowLog.Image = ButtonImages.sko();
		btnShowLog.Location = new Point(250, 406);
		btnShowLog.Name = StringTable.goq(-1823448997);
		btnShowLog.Size = new Size(127, 25);
		btnShowLog.TabIndex = 30;
		btnShowLog.Text = StringTable.goq(-1823449019);
		btnShowLog.Visible = false;
		btnShowLog.Click += btnShowLog_Click;
		lblDescription.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
		lblDescription.Location = new Point(12, 34);
		lblDescription.Name = StringTable.goq(-1823361980);
		lblDescription.Size = new Size(453, 120);
		lblDescription.TabIndex = 35;
		lblDescription.Text = StringTable.goq(-1823230634);
		lblTitle.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
		lblTitle.Location = new Point(12, 9);
		lblTitle.Name = StringTable.goq(-1823356537);
		lblTitle.Size = new Size(183, 19);
		lblTitle.TabIndex = 34;
		lblTitle.Text = StringTable.goq(-1823304902);
		lblWarning.Appearance.Font = new Font(StringTable.goq(-1823356587), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblWarning.Appearance.ForeColor = Color.Red;
		lblWarning.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		lblWarning.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		lblWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		lblWarning.AutoSizeMode = LabelAutoSizeMode.None;
		lblWarning.Location = new Point(11, 160);
		lblWarning.Name = StringTable.goq(-1823277890);
		lblWarning.Size = new Size(453, 31);
		lblWarning.TabIndex = 38;
		lblWarning.Text = StringTable.goq(-1823273650);
		lblWarning.Visible = false;
		btnOpenFile.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btnOpenFile.Appearance.Options.UseFont = true;
		btnOpenFile.Image = ButtonImages.sjq();
		btnOpenFile.Location = new Point(16, 406);
		btnOpenFile.Name = StringTable.goq(-1823277912);
		btnOpenFile.Size = new Size(127, 25);
		btnOpenFile.TabIndex = 41;
		btnOpenFile.Text = StringTable.goq(-1823277926);
		btnOpenFile.Click += btnOpenFile_Click;
		lblFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblFormat.AutoSizeMode = LabelAutoSizeMode.None;
		lblFormat.Location = new Point(11, 213);
		lblFormat.Name = StringTable.goq(-1823356906);
		lblFormat.Size = new Size(85, 13);
		lblFormat.TabIndex = 43;
		lblFormat.Text = StringTable.goq(-1823277944);
		cmbFormat.Location = new Point(99, 210);
		cmbFormat.Name = StringTable.goq(-1823277187);
		cmbFormat.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cmbFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		cmbFormat.Size = new Size(156, 20);
		cmbFormat.TabIndex = 42;
		cmbFormat.SelectedIndexChanged += cmbFormat_SelectedIndexChanged;
		btnBrowse.Image = ButtonImages.sko();
		btnBrowse.Location = new Point(349, 234);
		btnBrowse.Name = StringTable.goq(-1823277264);
		btnBrowse.Size = new Size(86, 24);
		btnBrowse.TabIndex = 44;
		btnBrowse.Text = StringTable.goq(-1823277274);
		btnBrowse.Click += btnBrowse_Click;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(477, 443);
		base.Controls.Add(btnBrowse);
		base.Controls.Add(lblFormat);
		base.Controls.Add(cmbFormat);
		base.Controls.Add(btnOpenFile);
		base.Controls.Add(lblWarning);
		base.Controls.Add(lblTitle);
		base.Controls.Add(btnShowLog);
		base.Controls.Add(btnClose);
		base.Controls.Add(progressBar);
		base.Controls.Add(btnProcess);
		base.Controls.Add(lblFile);
		base.Controls.Add(txtFile);
		base.Controls.Add(lblDescription);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.goq(-1823356680));
		MaximizeBox = false;
		MinimizeBox = false;
		base.Name = StringTable.goq(-1823304943);
		ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.goq(-1823304718);
		base.FormClosing += Form_FormClosing;
		base.Load += Form_Load;
		txtFile.Properties.EndInit();
		progressBar.Properties.EndInit();
		cmbFormat.Properties.EndInit();
		ResumeLayout(performLayout: false);
	}

	private void OnWorkerFinished()
	{
		ResetAfterRun();
	}
}

/*
 * Upgrades a database one numbered step at a time on a worker thread while a modal progress dialog
 * stays responsive. RunPatch shows the dialog, and its Shown handler starts ProcessPatch.
 * ProcessPatch reads the stored version, then calls the step method for each following number up
 * to targetVersion by reflection, stopping at the first nonzero result. Each step hands statement
 * text to the shared queryRunner, executes it with zjz, records the new number through
 * UpdateVersi, appends a line to logLines and counts failures in errorCount. When the loop ends,
 * SaveLog writes logLines to a file named for the product version, and the dialog is given the
 * outcome.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Holds the state of one upgrade run: the shared query runner, the worker thread, the dialog, the
/// log buffer and the error tally all live on the instance. RunPatch is the entry point and
/// NeddedPatch is the check for pending work. Steps must stay public, parameterless and
/// int-returning, because CallMethod reaches them only through a reflective lookup by name and
/// casts their result to int.
/// </summary>
internal sealed class PatchUpdater
{
	/// <summary>
	/// Parameterless void delegate type used to hand anonymous methods and form methods to
	/// Control.Invoke. Invoke takes a Delegate, so a concrete delegate type is needed; a bare
	/// anonymous method cannot be passed to it.
	/// </summary>
	delegate void PatchCallback();

	/// <summary>
	/// Session given to the constructor; it is kept here only so queryRunner can be built on it.
	/// </summary>
	private DbSession2 session;
	/// <summary>
	/// Every step pairs ofu and zjz calls on this one object, and all of them run one after another
	/// on the worker thread; nothing here guards it for use from more than one thread at once.
	/// </summary>
	private QueryRunner queryRunner;
	/// <summary>
	/// Worker that runs ProcessPatch. It is started in fpch_Shown and never joined, so the modal
	/// dialog, not this thread, decides when RunPatch returns.
	/// </summary>
	private System.Threading.Thread patchThread;
	/// <summary>
	/// Modal dialog created by RunPatch. The worker thread changes its controls only through
	/// Invoke, because Windows Forms controls must be changed on the thread that created them.
	/// </summary>
	private ProgressForm progressForm;
	/// <summary>
	/// Result lines for the log file, created fresh in fpch_Shown, so a step method called before
	/// the dialog is shown would find it null. It holds strings only, which SaveLog relies on when
	/// its foreach casts each entry to string.
	/// </summary>
	private System.Collections.ArrayList logLines;
	/// <summary>
	/// Number of failures logged during the run, read at the end of ProcessPatch to choose the
	/// status text. It is not reset between runs of the same instance.
	/// </summary>
	private int errorCount;
	/// <summary>
	/// Path of the file last written by SaveLog. It stays empty until SaveLog runs, and is then
	/// shown in the dialog status when errors occurred.
	/// </summary>
	private string logFilePath = string.Empty;
	/// <summary>
	/// Highest step number ProcessPatch will call, and the bound NeddedPatch compares against. It
	/// matches the last step method, UpdateToV96, so a new step is reached only if this value is
	/// raised with it.
	/// </summary>
	private int targetVersion = 96;

	/// <summary>
	/// Stores the session and builds the one QueryRunner that all queries of this instance go
	/// through; nothing touches the database until a method below is called.
	/// </summary>
	public PatchUpdater(DbSession2 session)
	{
		this.session = session;
		queryRunner = new QueryRunner(this.session);
	}

	/// <summary>
	/// Reads the stored schema version. It returns -1 when the query reports a positive status or
	/// when the text read is not a number; otherwise it parses the text of the last row read. With
	/// several rows the last one wins; with none, versionText keeps string.Empty, which
	/// Convert.ToInt32 rejects, so -1 is returned.
	/// </summary>
	public int GetVersiUpdate()
	{
		string versionText;
		int result = -1;
		versionText = string.Empty;
		// Statement text goes to the runner first; the following ofu call with a table reference
		// is the one whose status and rows are used.
		queryRunner.ofu(StringTable.goq(-1823397023));
		System.Data.DataTable table = null;
		// Any status above zero counts as failure and yields -1. Callers add one to the result, so
		// a failed read makes NeddedPatch report pending work, while ProcessPatch logs the failed
		// read and runs no step.
		if (queryRunner.ofu(StringTable.goq(-1823397068), ref table) > 0) {
			return result;
		}
		// Every row overwrites versionText, so only the value from the last row reaches the parse
		// below.
		foreach (DataRow row in table.Rows) {
			versionText = ValueConverter.yqk( row[StringTable.goq(-1823404288)] );
			ValueConverter.yqk( row[StringTable.goq(-1823397082)] );
		}
		// Example: a stored value of 57 returns 57, and ProcessPatch then starts at step 58.
		try {
			return Convert.ToInt32( versionText );
		} catch (System.FormatException) {
			return result;
		}
	}

	/// <summary>
	/// Records version as the stored schema number by placing it between two table strings and
	/// running the statement. Steps call it only after their own zjz has succeeded, so a number is
	/// written only for work that finished without an exception.
	/// </summary>
	private void UpdateVersi( int version )
	{
		string sql = string.Empty;
		// The number is joined as text, for example 42 becomes the digits 42 between the two
		// fragments; only positive step numbers reach here.
		sql = StringTable.goq(-1823397104) + version.ToString() + StringTable.goq(-1823394268);
		queryRunner.ofu( sql );
		// Any exception from running this statement is passed on to the calling step, which logs
		// it as a failure and returns 1, so the run stops when the number was not stored.
		try {
			queryRunner.zjz();
		}
		catch (System.Exception) {
			throw;
		}
	}

	/// <summary>
	/// Writes every collected log line to a file in a subfolder of the user's local application
	/// data folder. The file name is built from a table prefix, the product version and a table
	/// suffix. ProcessPatch calls it once after the loop, and it must run before the final dialog
	/// update because that update shows logFilePath.
	/// </summary>
	private void SaveLog()
	{
		// The folder path is built by plain string concatenation, not Path.Combine, so any
		// separator has to be part of the table string.
		string folder = System.Environment.GetFolderPath( System.Environment.SpecialFolder.LocalApplicationData ) + StringTable.goq(-1823396868);
		// CreateDirectory also creates missing parent folders; the Exists check skips the call
		// when the folder is already there.
		if (!System.IO.Directory.Exists( folder )) {
			System.IO.Directory.CreateDirectory( folder );
		}
		// There is one file per product version: a later run of the same version overwrites the
		// earlier log, because the StreamWriter(string) constructor replaces an existing file.
		logFilePath = folder + StringTable.goq(-1823396919) + System.Windows.Forms.Application.ProductVersion + StringTable.goq(-1823396932);
		System.IO.StreamWriter writer = new System.IO.StreamWriter(logFilePath);
		try {
			foreach( string line in logLines ) {
				writer.WriteLine( line );
			}
		} finally {
			// Dispose in finally flushes and closes the file even if a write throws, so the handle
			// is released before the exception leaves SaveLog.
			writer.Dispose();
		}
	}

	/// <summary>
	/// Entry point. It builds the progress dialog, hooks its Shown event and shows it modally.
	/// ShowDialog blocks the caller until the dialog is closed, while the work itself runs on the
	/// thread started from the Shown handler.
	/// </summary>
	public void RunPatch()
	{
		progressForm = new ProgressForm();
		progressForm.Text = StringTable.goq(-1823396949);
		progressForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		// Starting the work from Shown, and not before ShowDialog, means the dialog already exists
		// on screen, so the worker's Invoke calls have a window handle to marshal to.
		progressForm.Shown += new System.EventHandler( fpch_Shown );
		progressForm.ShowDialog();
	}

	/// <summary>
	/// Shown handler that starts a run. It creates a fresh log buffer with its header line and
	/// launches ProcessPatch on a new thread, which leaves the UI thread free to paint the dialog
	/// and run the Invoke callbacks.
	/// </summary>
	private void fpch_Shown( object sender, System.EventArgs e )
	{
		// The list is created here, before the thread starts, so every step and SaveLog find it
		// already in place; the header is added first so it heads the file.
		logLines = new System.Collections.ArrayList();
		logLines.Add( StringTable.goq(-1823396982));
		// Threads are foreground by default, so the process stays alive until ProcessPatch
		// returns, even if the dialog closes early.
		patchThread = new System.Threading.Thread( ProcessPatch );
		patchThread.Start();
	}

	/// <summary>
	/// Reports whether any step is pending: true when the stored version plus one is at most
	/// targetVersion. With targetVersion 96: stored 95 gives 96, which is not above 96, so true;
	/// stored 96 gives 97, so false; a failed read gives -1, then 0, so true.
	/// </summary>
	public bool NeddedPatch()
	{
		bool needed = true;
		int lastVersion = targetVersion;
		int nextVersion = this.GetVersiUpdate();
		nextVersion ++;
		if (nextVersion > lastVersion) {
			needed = false;
		}
		return needed;
	}

	/// <summary>
	/// Worker-thread loop that runs each pending step in ascending order and drives the dialog. It
	/// sizes the progress bar from the gap between the stored version and targetVersion, calls one
	/// step per number through CallMethod, and stops at the first nonzero result. It then saves
	/// the log and posts the final status.
	/// </summary>
	private void ProcessPatch()
	{
		int currentVersion = -1;
		int lastVersion = targetVersion;
		currentVersion = this.GetVersiUpdate();
		// A failed read leaves the stored version unknown, so it is counted as an error and no step
		// is run.
		bool versionRead = currentVersion >= 0;
		if (!versionRead) {
			this.errorCount ++;
		}
		// Computed before the increment below, so it equals the number of steps to run: stored 93
		// with target 96 gives 3, for steps 94, 95 and 96.
		int totalSteps = lastVersion - currentVersion;
		currentVersion ++;
		// Nothing is pending: the method returns here before any dialog update, any log save and
		// before btnClose is enabled.
		if (currentVersion > lastVersion) {
			return;
		}
		// Control.Invoke runs the delegate on the UI thread and waits for it to finish, so the bar
		// is set up before the first step starts.
		progressForm.Invoke( new PatchCallback( delegate() {
			// Maximum is set before Minimum and Value, so Value 0 always lies inside the range;
			// totalSteps is at least 1 here because the check above ruled out an empty range.
			progressForm.pbBar.Maximum = totalSteps;
			progressForm.pbBar.Minimum = 0;
			progressForm.pbBar.Value = 0;
		} ) );
		int completedSteps = 0;
		// Runs from the first pending number through targetVersion inclusive, only when the stored
		// version was read; with stored 93 this calls steps 94, 95 and 96.
		while (versionRead && currentVersion <= lastVersion) {
			// The anonymous method captures currentVersion and completedSteps by reference. Invoke
			// waits for it to run, so it reads their values for this pass; with BeginInvoke it
			// could read values already incremented.
			progressForm.Invoke( new PatchCallback( delegate() {
				progressForm.lbStatus.Text = StringTable.goq(0xa9110f6) + currentVersion.ToString();
				// Value is set before completedSteps grows, so the bar shows the count of steps
				// already done. It reads 0 while the first step runs and totalSteps minus one
				// while the last runs, which stays within Maximum.
				progressForm.pbBar.Value = completedSteps;
			} ) );
			completedSteps ++;
			// The method name is a table prefix followed by the decimal version number, looked up
			// on this type by reflection.
			int stepResult = this.CallMethod(StringTable.goq(-1823397275) + currentVersion.ToString() );
			// Only a result of 0 moves on. Any other result stops the loop, so no later step stores a
			// higher number over the failed one: 1 from a failed statement, 1 or 2 from a missing or
			// unreadable script file, and -1 from a step that could not be found or threw, or that
			// returned early after a failed row query.
			if ( stepResult != 0 ) {
				break;
			}
			// Called only for steps that did not stop the loop, just before the next number is
			// taken.
			progressForm.Invoke( new PatchCallback( progressForm.iry ) );
			currentVersion ++;
		}
		// Runs after the loop ends for any reason except the early return above, so the file also
		// lists the step that stopped the run.
		this.SaveLog();
		// Final status: the completion text is set and the close button enabled. When errorCount
		// is above zero, the count and the log path are appended; for example, two failures give
		// the completion text, a table separator, 2, another table string and logFilePath.
		progressForm.Invoke( new PatchCallback( delegate() {
			progressForm.lbStatus.Text = StringTable.goq(0xa91120a);
			progressForm.btnClose.Enabled = true;
			if ( errorCount > 0 ) {
				progressForm.lbStatus.Text = progressForm.lbStatus.Text + StringTable.goq(0xa91117c) + errorCount.ToString() + StringTable.goq(0xa91118b) + logFilePath;
			}
		} ) );
	}

	/// <summary>
	/// Runs one step by name through reflection and returns its int result. A missing method, a
	/// failed cast or an exception inside the step is caught here. The failure is logged with the
	/// method name and message, counted in errorCount and reported as -1.
	/// </summary>
	private int CallMethod( string methodName )
	{
		int result = -1;
		try {
			// Type.GetMethod(string) searches public members only, so step methods must stay
			// public. It returns null for an unknown name, which makes the Invoke call throw
			// NullReferenceException, and it throws AmbiguousMatchException if the name is
			// overloaded. The cast to int needs the step to return int.
			result = (int)this.GetType().GetMethod( methodName ).Invoke(this, null);
		} catch (System.Exception ex) {
			string logLine = StringTable.goq(-1823397291) + methodName + StringTable.goq(-1823397313) + ex.Message;
			this.logLines.Add( logLine );
			this.errorCount ++;
		}
		return result;
	}

	/// <summary>
	/// Loads one script. It passes the named file under the startup folder, a temporary path and a
	/// table key to FileHelper.tjj, reads the file that call leaves at the temporary path, and
	/// deletes that file. It returns 0 with the text in script, 1 if the source file is absent, or
	/// 2 if no temporary file appears; message holds the text for the step's log line in every
	/// case.
	/// </summary>
	private int ReadUpdateFile( string fileName, out string message, out string script )
	{
		string content = string.Empty;
		// This default stays in place on a successful read, so steps that read a script log this
		// text, not their own default, when they succeed.
		message = StringTable.goq(-1823397332);
		// Out parameters must be assigned on every path; script starts as the empty string, so
		// callers that get 1 or 2 receive a set value.
		script = content;
		// Path built by concatenation: the startup folder, a table fragment, then the given file
		// name.
		string sourcePath = System.Windows.Forms.Application.StartupPath + StringTable.goq(-1823397346) + fileName;
		// The base folder comes from a user-level environment variable named in the table. If that
		// variable is unset, GetEnvironmentVariable returns null, which concatenates as nothing
		// and leaves only the suffix, a relative path.
		string tempPath = System.Environment.GetEnvironmentVariable(StringTable.goq(-1823397367), System.EnvironmentVariableTarget.User ) + StringTable.goq(-1823397132);
		string key = StringTable.goq(-1823397138);
		// A leftover temporary file from an earlier call is removed first, so the later existence
		// check passes only if tjj produced a new file.
		if (System.IO.File.Exists( tempPath )) {
			System.IO.File.Delete( tempPath );
		}
		// Return 1 stops the run in ProcessPatch, since it is not 0 and the calling step passes
		// it back unchanged.
		if (!System.IO.File.Exists( sourcePath )) {
			message = StringTable.goq(-1823397153) + fileName + StringTable.goq(-1823397173);
			return 1;
		}
		FileHelper.tjj( sourcePath, tempPath, key );
		// Code 2 covers the case where tjj leaves nothing at the temporary path; it also stops the
		// run.
		if (!System.IO.File.Exists( tempPath )) {
			message = StringTable.goq(-1823397226) + fileName + StringTable.goq(-1823382261);
			return 2;
		}
		// StreamReader detects a byte order mark and otherwise reads as UTF-8. If ReadToEnd
		// throws, Close and the delete below are skipped, and the exception leaves the calling
		// step uncaught and reaches CallMethod.
		System.IO.StreamReader reader = new System.IO.StreamReader( tempPath );
		content = reader.ReadToEnd();
		reader.Close();
		// The temporary copy is removed as soon as it has been read, so it exists on disk only
		// during this call.
		if (System.IO.File.Exists( tempPath )) {
			System.IO.File.Delete( tempPath );
		}
		script = content;
		return 0;
	}

	/// <summary>
	/// Runs one fixed statement from the table as the version 3 step. On success UpdateVersi
	/// records 3, a log line is added, and the step returns 0. If zjz throws, the exception text
	/// replaces the message, errorCount grows, and 1 stops the loop in ProcessPatch.
	/// </summary>
	public int UpdateToV3()
	{
		int result = -1;
		int version = 3;
		string message = StringTable.goq(-1823405725);
		// The statement is handed to the runner outside the try, so only failures from zjz are
		// turned into result 1.
		queryRunner.ofu( StringTable.goq(-1823397243) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			// Log format shared by every step: a table prefix, Application.ProductVersion, a table
			// separator, the step number, another separator and the message.
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			// ex.Message replaces the default so the file names the database error for this step.
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 4 has the same single-statement shape as step 3. Success records 4 and returns 0. An
	/// exception from zjz returns 1, which ends the run before UpdateVersi writes 4.
	/// </summary>
	public int UpdateToV4()
	{
		int result = -1;
		int version = 4;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823396591) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 5 joins two table fragments into one text and runs it with a single zjz call, so both
	/// parts give one step result. A failure returns 1 and leaves 4 as the last number this run
	/// recorded.
	/// </summary>
	public int UpdateToV5()
	{
		int result = -1;
		int version = 5;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823396649);
		// Nothing is inserted between the two fragments, so any separator between them must come
		// from the table text itself.
		script = script + StringTable.goq(-1823396095);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 6 reads its statements from a script file through ReadUpdateFile. A missing file
	/// returns 1 and an absent temporary copy returns 2; each is logged with ReadUpdateFile's
	/// message and counted. Both stop the loop before any statement runs.
	/// </summary>
	public int UpdateToV6()
	{
		int result = -1;
		int version = 6;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823396208), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			// result still holds the ReadUpdateFile code here, so ProcessPatch receives 1 or 2
			// unchanged.
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			// On success, message holds whatever ReadUpdateFile left in it, not the default set at
			// the top of this method.
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 7 runs the script file named by its table entry as one batch. The whole text goes to
	/// ofu and to one zjz call, so a failing statement anywhere in it returns 1 and 7 is not
	/// recorded.
	/// </summary>
	public int UpdateToV7()
	{
		int result = -1;
		int version = 7;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823396221), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 8 runs one fixed statement. Its number is written by UpdateVersi only after zjz returns
	/// without an exception, so a later run after a failure starts again at 8.
	/// </summary>
	public int UpdateToV8()
	{
		int result = -1;
		int version = 8;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823420046) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 9 builds its statements from rows. It runs a listing query, reads the name column of
	/// each row and appends four fragments per name. Three names from the table get one set of
	/// fragments and every other name gets a second set. All fragments then run as one batch.
	/// </summary>
	public int UpdateToV9()
	{
		string sql;
		string name;
		int result = -1;
		string message;
		int version = 9;
		message = StringTable.goq(-1823405725);
		name = string.Empty;
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		// Statement text is given first, then the ofu overload with a table reference fills table
		// and returns the status checked below.
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		// A positive status logs the default message, counts an error and returns -1, which stops
		// ProcessPatch before step 10.
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		// DataRowCollection enumerates as object, so each row is cast to DataRow before its name
		// column is read.
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			// The three listed names get the first set of suffixes, and every other name gets the
			// second set. The second fragment, goq(-1823420230), is the same in both sets.
			if (name == StringTable.goq(-1823420334) || name == StringTable.goq(-1823420346) || name == StringTable.goq(-1823420368)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420203);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420230);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420263);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823419550);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823419577);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420230);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823419611);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823419633);
			}
		}
		// Example: two rows, one matching name and one not, give eight fragments, four from each
		// branch, in row order.
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 10 runs a different listing query, reads a different column, and appends one fragment
	/// per row with the value between a fixed prefix and suffix. Three rows give three fragments in
	/// one batch.
	/// </summary>
	public int UpdateToV10()
	{
		string sql;
		int result = -1;
		string message, name;
		int version = 10;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		name = string.Empty;
		sql = StringTable.goq(-1823419439);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		// As in step 9, a failed listing returns -1, and the run stops before step 11.
		if (queryRunner.ofu( StringTable.goq(-1823419457), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823419473)] );
			// The same prefix and suffix are used for every row; only the value read from the row
			// changes.
			sql = sql + StringTable.goq(-1823419492) + name + StringTable.goq(-1823419653);
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 11 runs a single fixed statement. ProcessPatch breaks on 1, so step 12 and later steps
	/// are not tried in this run when this one fails.
	/// </summary>
	public int UpdateToV11()
	{
		int result = -1;
		int version = 11;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823419673) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 12 loads its script file. ReadUpdateFile deletes its temporary copy before this method
	/// runs the text, so a later failure in zjz leaves no file behind.
	/// </summary>
	public int UpdateToV12()
	{
		int result = -1;
		int version = 12;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823419772), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 13 is a script-file step. An exception raised while reading the temporary copy is not
	/// caught here, since only zjz is inside the try. It reaches CallMethod, which logs it and
	/// returns -1, and the loop stops.
	/// </summary>
	public int UpdateToV13()
	{
		int result = -1;
		int version = 13;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823419017), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 14 runs its script file. On failure the log line carries ex.Message; on success it
	/// carries the message from ReadUpdateFile.
	/// </summary>
	public int UpdateToV14()
	{
		int result = -1;
		int version = 14;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823419034), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 15 concatenates three fixed fragments in the order shown and runs them through one zjz
	/// call. Nothing is inserted between them, so any separator must come from the fragments
	/// themselves.
	/// </summary>
	public int UpdateToV15()
	{
		int result = -1;
		int version = 15;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823419050);
		script = script + StringTable.goq(-1823419108);
		script = script + StringTable.goq(-1823418883);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 16 runs one fixed statement. On failure errorCount grows by one, and the final status
	/// then adds the count and the log path.
	/// </summary>
	public int UpdateToV16()
	{
		int result = -1;
		int version = 16;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823419194) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 17 reuses step 9's listing query and three-name test but appends two fragments per
	/// name, from different suffix sets. Five rows give a batch of ten fragments.
	/// </summary>
	public int UpdateToV17()
	{
		string sql;
		string name;
		int result = -1;
		string message;
		int version = 17;
		message = StringTable.goq(-1823405725);
		name = string.Empty;
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		// The listing failure path returns -1, so ProcessPatch stops before step 18.
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			// The same three names as in step 9 pick the first branch; any other value, including
			// a name differing only in case, takes the second, since == on strings compares
			// ordinally.
			if (name == StringTable.goq(-1823420334) || name == StringTable.goq(-1823420346) || name == StringTable.goq(-1823420368)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418511);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418536);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418589);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418613);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 18 is a script-file step. Its file name is appended to the startup folder path after a
	/// table fragment, so the file is looked for relative to where the application started.
	/// </summary>
	public int UpdateToV18()
	{
		int result = -1;
		int version = 18;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823418413), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 19 runs one fixed statement and records 19 on success. With stored version 18 it is the
	/// first call of the loop, and the bar reads 0 while it runs.
	/// </summary>
	public int UpdateToV19()
	{
		int result = -1;
		int version = 19;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823418429) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 20 reads its script file. Result 2 here means FileHelper.tjj produced no temporary file
	/// for it.
	/// </summary>
	public int UpdateToV20()
	{
		int result = -1;
		int version = 20;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823418840), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 21 uses the same listing and three-name test as step 9.
	/// </summary>
	public int UpdateToV21()
	{
		string sql;
		string name;
		int result = -1;
		string message;
		int version = 21;
		message = StringTable.goq(-1823405725);
		name = string.Empty;
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334) || name == StringTable.goq(-1823420346) || name == StringTable.goq(-1823420368)) {
				// Each branch appends the same fragment twice, so every name adds two identical
				// statements to the batch.
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418856);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418856);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418629);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823418629);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 22 is another script-file step. The run stops here on code 1 or 2 from the file read,
	/// or on 1 if the script fails.
	/// </summary>
	public int UpdateToV22()
	{
		int result = -1;
		int version = 22;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823418661), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 23 runs several statements one at a time, not as one batch. It runs a first statement
	/// with three values, checks a query, and runs one of two statements depending on whether that
	/// query returned rows. For every row of a second listing it then runs two built statements,
	/// and finally a closing statement. Failures before the closing statement are logged and
	/// counted but do not end the step; they keep 23 from being recorded.
	/// </summary>
	public int UpdateToV23()
	{
		string sql, message, rowValue;
		int result = -1;
		string key4, key2;
		System.Data.DataTable table;
		string key5, column1, column2, column3, column4, column5, column6;
		int version = 23;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		// Table values are held in locals because several are used in more than one statement
		// below; key2, key4 and key5 are the same table entries step 27 uses.
		string key1 = StringTable.goq(-1823418677);
		key2 = StringTable.goq(-1823418700);
		string key3 = StringTable.goq(-1823418719);
		key4 = StringTable.goq(-1823418734);
		key5 = StringTable.goq(-1823418721);
		// Six column names, used in fixed pairs in both per-row statements below.
		column1 = StringTable.goq(-1823347210);
		column2 = StringTable.goq(-1823348419);
		column3 = StringTable.goq(-1823347226);
		column4 = StringTable.goq(-1823347857);
		column5 = StringTable.goq(-1823347242);
		column6 = StringTable.goq(-1823347257);
		sql = StringTable.goq(-1823418744);
		queryRunner.ofu( sql );
		// Three ofu calls follow the statement text, each pairing a table string with a value; the
		// third value is AppSettings.crv.
		queryRunner.ofu( StringTable.goq(-1823418245), (object)key1 );
		queryRunner.ofu( StringTable.goq(-1823418268), (object)key2 );
		queryRunner.ofu( StringTable.goq(-1823418287), (object)AppSettings.crv );
		try {
			// A failure here sets result to 1, but the method goes on to the next statement.
			queryRunner.zjz();
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		sql = StringTable.goq(-1823418273);
		queryRunner.ofu( sql );
		table = null;
		// A failed check returns result as it stands: 1 if the first statement failed, otherwise
		// -1. Either stops ProcessPatch.
		if (queryRunner.ofu( StringTable.goq(-1823418366), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		// With rows present, the statement gets a fixed table value and key4; with none, it gets
		// key3 and key4. AppSettings.crv is the third value in both cases.
		if (table.Rows.Count > 0) {
			sql = StringTable.goq(-1823418125);
			queryRunner.ofu( sql );
			queryRunner.ofu( StringTable.goq(-1823418245), (object)StringTable.goq(-1823417552) );
			queryRunner.ofu( StringTable.goq(-1823418268), (object)key4 );
			queryRunner.ofu( StringTable.goq(-1823418287), (object)AppSettings.crv );
			try {
				queryRunner.zjz();
			} catch (System.Exception ex) {
				message = ex.Message;
				string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
				logLines.Add( logLine );
				this.errorCount ++;
				result = 1;
			}
		} else {
			sql = StringTable.goq(-1823417539);
			queryRunner.ofu( sql );
			queryRunner.ofu( StringTable.goq(-1823418245), (object)key3 );
			queryRunner.ofu( StringTable.goq(-1823418268), (object)key4 );
			queryRunner.ofu( StringTable.goq(-1823418287), (object)AppSettings.crv );
			try {
				queryRunner.zjz();
			} catch (System.Exception ex) {
				message = ex.Message;
				string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
				logLines.Add( logLine );
				this.errorCount ++;
				result = 1;
			}
		}

		// This listing query and its column are the same ones step 75 and step 81 use later.
		sql = StringTable.goq(-1823417835);
		queryRunner.ofu( sql );
		table = null;
		if (queryRunner.ofu( StringTable.goq(-1823417620), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		// Each row gives two statements, run separately, so a failure on one row is logged and the
		// loop moves on to the next row.
		foreach (object row in table.Rows) {
			rowValue = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823347291)] );
			// First statement: the row value is paired with each of the six columns, and the pairs
			// are joined by table separators. The first three separators come from one entry and
			// the last two from another.
			sql = StringTable.goq(-1823417635) + column1 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823417725) + column2 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823417725) + column3 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823417725) + column4 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823417013) + column5 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823417013) + column6 + StringTable.goq(-1823398463) + rowValue + StringTable.goq(-1823416846);
			queryRunner.ofu( sql );
			try {
				queryRunner.zjz();
			} catch (System.Exception ex) {
				message = ex.Message;
				string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
				logLines.Add( logLine );
				this.errorCount ++;
				result = 1;
			}
			// Second statement: column1 and column2 go with key2, column3 and column4 with key4,
			// and column5 and column6 with key5, each with the row value. For example, three rows
			// give six executions in this loop.
			sql = StringTable.goq(-1823416834) + key2 + StringTable.goq(-1823416885) + column1 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823416957) + key2 + StringTable.goq(-1823416885) + column2 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823416957) + key4 + StringTable.goq(-1823416885) + column3 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823416957) + key4 + StringTable.goq(-1823416885) + column4 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823417258) + key5 + StringTable.goq(-1823416885) + column5 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823417258) + key5 + StringTable.goq(-1823416885) + column6 + StringTable.goq(-1823416923) + rowValue + StringTable.goq(-1823416846);
			queryRunner.ofu( sql );
			try {
				queryRunner.zjz();
			} catch (System.Exception ex) {
				message = ex.Message;
				string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
				logLines.Add( logLine );
				this.errorCount ++;
				result = 1;
			}
		}

		// The closing statement always runs, but 23 is recorded and 0 returned only when no earlier
		// statement failed; after a failure result stays 1, so the step is run again next time.
		sql = StringTable.goq(-1823417308);
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			if (result > 0) {
				return result;
			}
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 24 runs one fixed statement. UpdateVersi comes after zjz in the same try, so an
	/// exception skips both the version write and the success log line.
	/// </summary>
	public int UpdateToV24()
	{
		int result = -1;
		int version = 24;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823416380) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 25 is a script-file step. Its message is replaced by ex.Message only when zjz throws.
	/// </summary>
	public int UpdateToV25()
	{
		int result = -1;
		int version = 25;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823424398), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 26 runs two fixed statements in sequence.
	/// </summary>
	public int UpdateToV26()
	{
		int result = -1;
		int version = 26;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823424414);
		queryRunner.ofu( script );
		try {
			// A failure of the first statement is logged, counted and sets result to 1, but the
			// second statement still runs.
			queryRunner.zjz();
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		// The outcome of this second statement alone decides the return value and whether 26 is
		// recorded.
		script = StringTable.goq(-1823424448);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 27 runs one statement followed by three ofu calls. Each call pairs a table string with
	/// one of three values taken from the same entries as key2, key4 and key5 in step 23. A single
	/// zjz then runs the statement.
	/// </summary>
	public int UpdateToV27()
	{
		int result = -1;
		int version = 27;
		string message = StringTable.goq(-1823405725);
		string firstValue = StringTable.goq(-1823418700);
		string secondValue = StringTable.goq(-1823418734);
		string thirdValue = StringTable.goq(-1823418721);
		// The statement text must come before the value calls, matching the order used in step 23.
		queryRunner.ofu( StringTable.goq(-1823423877) );
		queryRunner.ofu( StringTable.goq(-1823423807), (object)firstValue );
		queryRunner.ofu( StringTable.goq(-1823423817), (object)secondValue );
		queryRunner.ofu( StringTable.goq(-1823423835), (object)thirdValue );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 28 runs one fixed statement. A run that stopped here starts again at 28, because the
	/// number is written only on success.
	/// </summary>
	public int UpdateToV28()
	{
		int result = -1;
		int version = 28;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823423849) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 29 reads its script file and runs it. Every exit path, including codes 1 and 2 from the
	/// file read, adds exactly one log line.
	/// </summary>
	public int UpdateToV29()
	{
		int result = -1;
		int version = 29;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823423203), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 30 is a script-file step. With stored version 29 it is the first of 67 steps up to 96,
	/// and a missing file here ends the run at once.
	/// </summary>
	public int UpdateToV30()
	{
		int result = -1;
		int version = 30;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823423219), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 31 runs its script file and ends the same way as step 30. Its success line carries
	/// ReadUpdateFile's message.
	/// </summary>
	public int UpdateToV31()
	{
		int result = -1;
		int version = 31;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823422979), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 32 uses the standard listing query and appends one fragment per row.
	/// </summary>
	public int UpdateToV32()
	{
		string sql;
		int result = -1;
		string message, name;
		int version = 32;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		name = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			// Only one table name is tested here, not the three used in step 9. That name gets one
			// suffix and every other name a different one.
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823422995);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823423045);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 33 is a script-file step. ReadUpdateFile removes any stale temporary file from an
	/// earlier step before this step's copy is made.
	/// </summary>
	public int UpdateToV33()
	{
		int result = -1;
		int version = 33;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823423098), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 34 runs one fixed statement through a single zjz call. The catch takes any
	/// System.Exception, so whatever zjz throws is handled the same way.
	/// </summary>
	public int UpdateToV34()
	{
		int result = -1;
		int version = 34;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823423370) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 35 runs one fixed statement. A failure adds to errorCount and returns 1, so steps 36 to
	/// 96 are left for a later run.
	/// </summary>
	public int UpdateToV35()
	{
		int result = -1;
		int version = 35;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823423452) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 36 loads and runs its script file. When ReadUpdateFile does not return 0, its code is
	/// passed straight back to ProcessPatch.
	/// </summary>
	public int UpdateToV36()
	{
		int result = -1;
		int version = 36;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823423270), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 37 runs a single fixed statement and records 37 on success.
	/// </summary>
	public int UpdateToV37()
	{
		int result = -1;
		int version = 37;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823423286) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 38 runs the standard listing. Both branches append the same fragment, so every row gets
	/// one identical statement whatever its name.
	/// </summary>
	public int UpdateToV38()
	{
		string sql;
		string name = string.Empty;
		int result = -1;
		string message;
		int version = 38;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823422627);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823422627);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 39 runs its script file as one batch. The file is read whole with ReadToEnd, so the
	/// entire text is held in memory before it is passed to ofu.
	/// </summary>
	public int UpdateToV39()
	{
		int result = -1;
		int version = 39;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823422687), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 40 starts its batch with three fixed fragments, then adds five per row: one with the
	/// standard prefix and four with a second prefix.
	/// </summary>
	public int UpdateToV40()
	{
		string sql;
		string name = string.Empty;
		int result = -1;
		string message;
		int version = 40;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		// sql is still empty after the listing, so these three fragments begin the batch and run
		// before any per-row statement.
		sql = sql + StringTable.goq(-1823422703);
		sql = sql + StringTable.goq(-1823422488);
		sql = sql + StringTable.goq(-1823422888);
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				// Both branches are identical, so two rows give 3 + 10 = 13 fragments in total.
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823422804);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422171);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823421963);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422011);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422059);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823422804);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422171);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823421963);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422011);
				sql = sql + StringTable.goq(-1823422096) + name + StringTable.goq(-1823422059);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 41 runs one fixed statement. ProcessPatch calls iry after it only when it returns 0.
	/// </summary>
	public int UpdateToV41()
	{
		int result = -1;
		int version = 41;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823422363) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 42 reads and runs its script file. On success 42 is recorded, and the log line uses
	/// ReadUpdateFile's message.
	/// </summary>
	public int UpdateToV42()
	{
		int result = -1;
		int version = 42;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823421617), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 43 runs a fixed statement. With stored version 42 the bar for the run has 54 steps and
	/// reads 0 while this one runs.
	/// </summary>
	public int UpdateToV43()
	{
		int result = -1;
		int version = 43;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823421633) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 44 is a script-file step. If zjz fails after a successful read, the temporary file is
	/// already gone, since ReadUpdateFile deletes it before returning 0.
	/// </summary>
	public int UpdateToV44()
	{
		int result = -1;
		int version = 44;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823421925), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 45 runs the standard listing. One name gets its own first fragment, every other name
	/// gets a different one, and all rows share the same second fragment, giving two fragments per
	/// row.
	/// </summary>
	public int UpdateToV45()
	{
		string sql;
		string name = string.Empty;
		int result = -1;
		string message;
		int version = 45;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421941);
				// This second fragment is the same in both branches, so only the first fragment
				// depends on the name.
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421716);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421775);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421716);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 46 first runs a fixed statement on its own, then builds two fragments per row from the
	/// standard listing, as step 45 does with other suffixes.
	/// </summary>
	public int UpdateToV46()
	{
		string sql;
		string name = string.Empty;
		string message;
		int result = -1;
		int version = 46;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823421797);
		queryRunner.ofu( sql );
		System.Data.DataTable table;
		// If this first statement throws, the step logs it and returns -1 at once. ProcessPatch
		// then stops before step 47, without the per-row part having run.
		try {
			queryRunner.zjz();
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		// The listing runs only after the first statement has succeeded.
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421226);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421260);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421287);
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823421260);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 47 reads and runs its script file. With stored version 46 it is the first step of the
	/// loop.
	/// </summary>
	public int UpdateToV47()
	{
		int result = -1;
		int version = 47;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823420548), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 48: both branches append one identical fragment, so the batch has exactly one fragment
	/// per row of the standard listing.
	/// </summary>
	public int UpdateToV48()
	{
		string sql;
		string name = string.Empty;
		int result = -1;
		string message;
		int version = 48;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420564);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420564);
			}
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 49 runs one fixed statement. Its success line uses the default message from the table.
	/// </summary>
	public int UpdateToV49()
	{
		int result = -1;
		int version = 49;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823420618) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 50 runs its script file. Codes 1 and 2 are counted in errorCount before returning, so
	/// the final status shows the log path.
	/// </summary>
	public int UpdateToV50()
	{
		int result = -1;
		int version = 50;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823420821), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 51 appends one identical fragment per row of the standard listing.
	/// </summary>
	public int UpdateToV51()
	{
		string sql;
		string name = string.Empty;
		int result = -1;
		string message;
		int version = 51;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823420005);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823420318), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823344821)] );
			if (name == StringTable.goq(-1823420334)) {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420837);
			}
			else {
				sql = sql + StringTable.goq(-1823420383) + name + StringTable.goq(-1823420837);
			}
		}
		// The three fixed fragments come after the loop, so they follow every per-row statement in
		// the same batch.
		sql = sql + StringTable.goq(-1823420867);
		sql = sql + StringTable.goq(-1823411739);
		sql = sql + StringTable.goq(-1823412016);
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 52 is a script-file step that returns 0, 1 or 2.
	/// </summary>
	public int UpdateToV52()
	{
		int result = -1;
		int version = 52;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823411276), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 53 runs a fixed statement. result starts at -1, but both paths below set 0 or 1 before
	/// returning.
	/// </summary>
	public int UpdateToV53()
	{
		int result = -1;
		int version = 53;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823411292) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 54 joins two fixed fragments into one text and runs it with a single zjz call.
	/// </summary>
	public int UpdateToV54()
	{
		int result = -1;
		int version = 54;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823411580);
		script = script + StringTable.goq(-1823410727);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 55 runs a single fixed statement. The version number in this method is a local
	/// constant, not taken from the method name, so the two must agree.
	/// </summary>
	public int UpdateToV55()
	{
		int result = -1;
		int version = 55;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823416099) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 56 runs its script file. The file name comes from its own table entry and is joined to
	/// the startup folder path.
	/// </summary>
	public int UpdateToV56()
	{
		int result = -1;
		int version = 56;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823415485), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 57 runs a fixed statement first, then a batch of ten fragments; only the batch decides
	/// the result.
	/// </summary>
	public int UpdateToV57()
	{
		string sql, message;
		int result = -1;
		int index;
		int version = 57;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823415501);
		queryRunner.ofu( sql );
		// A failure of this first statement is logged and counted but not returned, so the batch
		// below still runs.
		try {
			queryRunner.zjz();
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		sql = string.Empty;
		// index runs from 0 to 9 inclusive, so there are exactly ten fragments, each with its
		// digit between the same prefix and suffix; the fourth, for example, carries the digit 3.
		for(index = 0; index <= 9; index ++) {
			sql = sql + StringTable.goq(-1823415322) + index.ToString() + StringTable.goq(-1823415366);
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 58 is a script-file step. An error in the script returns 1 and stops the run.
	/// </summary>
	public int UpdateToV58()
	{
		int result = -1;
		int version = 58;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823415387), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 59 starts its text with the first fixed fragment and appends two more, then runs all
	/// three under one zjz call.
	/// </summary>
	public int UpdateToV59()
	{
		int result = -1;
		int version = 59;
		string message = StringTable.goq(-1823405725);
		string script = StringTable.goq(-1823415403);
		script = script + StringTable.goq(-1823415134);
		script = script + StringTable.goq(-1823414480);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 60 reads and runs its script file. With stored version 59, steps 60 to 96 make a bar of
	/// 37.
	/// </summary>
	public int UpdateToV60()
	{
		int result = -1;
		int version = 60;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823414326), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 61 runs one fixed statement. Its success and failure log lines differ only in the
	/// message part.
	/// </summary>
	public int UpdateToV61()
	{
		int result = -1;
		int version = 61;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823414342) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 62 is a script-file step. The same temporary path is reused by every script step, so
	/// reads must not overlap, which the single worker thread ensures.
	/// </summary>
	public int UpdateToV62()
	{
		int result = -1;
		int version = 62;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823414685), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 63 runs a fixed statement. With stored version 60 the bar has 36 steps and reads 2
	/// while this one runs.
	/// </summary>
	public int UpdateToV63()
	{
		int result = -1;
		int version = 63;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823414701) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 64 runs one fixed statement. logLines is appended to only on the worker thread, and
	/// SaveLog reads it on the same thread after the loop.
	/// </summary>
	public int UpdateToV64()
	{
		int result = -1;
		int version = 64;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823414566) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 65 runs one fixed statement. Application.ProductVersion in its log line comes from the
	/// application's assembly version attributes.
	/// </summary>
	public int UpdateToV65()
	{
		int result = -1;
		int version = 65;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823413951) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 66 runs a single fixed statement, which is recorded as 66 only if zjz returns normally.
	/// </summary>
	public int UpdateToV66()
	{
		int result = -1;
		int version = 66;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823413089) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 67 runs one fixed statement. errorCount grows by exactly one when it fails.
	/// </summary>
	public int UpdateToV67()
	{
		int result = -1;
		int version = 67;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823412425) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 68 reads and runs its script file. Result 1 means the file was not found under the
	/// startup folder path.
	/// </summary>
	public int UpdateToV68()
	{
		int result = -1;
		int version = 68;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823412292), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 69 runs one fixed statement. On failure the run stops, and 68 remains the last number
	/// this run recorded.
	/// </summary>
	public int UpdateToV69()
	{
		int result = -1;
		int version = 69;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823412308) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 70 concatenates three fixed fragments in order and runs them as one text.
	/// </summary>
	public int UpdateToV70()
	{
		int result = -1;
		int version = 70;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823436514);
		script = script + StringTable.goq(-1823436694);
		script = script + StringTable.goq(-1823436550);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 71 is a script-file step. Its log lines go through the same format as every other step.
	/// </summary>
	public int UpdateToV71()
	{
		int result = -1;
		int version = 71;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823435918), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 72 reads and runs its script file. Codes from ReadUpdateFile are counted as errors
	/// before being returned.
	/// </summary>
	public int UpdateToV72()
	{
		int result = -1;
		int version = 72;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823435934), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 73 runs a single fixed statement.
	/// </summary>
	public int UpdateToV73()
	{
		int result = -1;
		int version = 73;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823435950) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 74 builds its text from three fixed fragments and runs it with one zjz call.
	/// </summary>
	public int UpdateToV74()
	{
		int result = -1;
		int version = 74;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823436167);
		script = script + StringTable.goq(-1823436076);
		script = script + StringTable.goq(-1823436150);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 75 lists rows with the same query step 23 uses for its second listing, puts each row's
	/// value twice into one fragment, and ends with a fixed fragment.
	/// </summary>
	public int UpdateToV75()
	{
		string sql;
		int result = -1;
		string message, name;
		int version = 75;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		sql = StringTable.goq(-1823417835);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823417620), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		// sql starts as null, which C# string concatenation treats as empty, so the first row
		// fragment begins the text.
		sql = null;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823347291)] );
			sql = sql + StringTable.goq(-1823435333) + name + StringTable.goq(-1823435697) + name + StringTable.goq(-1823435580);
		}
		// The closing fragment is appended even when there are no rows, so the batch then holds
		// this fragment alone.
		sql = sql + StringTable.goq(-1823435597);
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 76 runs one fixed statement and records 76 on success.
	/// </summary>
	public int UpdateToV76()
	{
		int result = -1;
		int version = 76;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823434795) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 77 joins two fixed fragments into one text and runs it with a single zjz call.
	/// </summary>
	public int UpdateToV77()
	{
		int result = -1;
		int version = 77;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = StringTable.goq(-1823434865);
		script = script + StringTable.goq(-1823435230);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 78 is a script-file step. Result 2 means no temporary file appeared after
	/// FileHelper.tjj.
	/// </summary>
	public int UpdateToV78()
	{
		int result = -1;
		int version = 78;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823434472), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 79 runs one fixed statement. A failure returns 1, so steps 80 and later wait for a
	/// later run.
	/// </summary>
	public int UpdateToV79()
	{
		int result = -1;
		int version = 79;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823434488) );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 80 reads and runs its script file. On success its log line uses ReadUpdateFile's
	/// message.
	/// </summary>
	public int UpdateToV80()
	{
		int result = -1;
		int version = 80;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823434641), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 81 keeps a fixed fragment as the head of its batch, appends one fragment per row with
	/// the row value used twice, and then adds two fixed fragments.
	/// </summary>
	public int UpdateToV81()
	{
		string sql;
		int result = -1;
		string message, name;
		int version = 81;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		// This fragment is only collected here and is run as the start of the batch below, not on
		// its own.
		sql = StringTable.goq(-1823434657);
		// The listing text goes to ofu directly from the table, so sql keeps its head fragment;
		// the query is the same one step 75 uses.
		queryRunner.ofu( StringTable.goq(-1823417835) );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823417620), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823347291)] );
			sql = sql + StringTable.goq(-1823434614) + name + StringTable.goq(-1823433967) + name + StringTable.goq(-1823435580);
		}
		// The row fragments end with the same table suffix as step 75's; these two fixed fragments
		// then close the batch.
		sql = sql + StringTable.goq(-1823433823);
		sql = sql + StringTable.goq(-1823433268);
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 82 is a script-file step that returns 0, 1 or 2.
	/// </summary>
	public int UpdateToV82()
	{
		int result = -1;
		int version = 82;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823433563), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 83 appends five fixed fragments and runs them as one text.
	/// </summary>
	public int UpdateToV83()
	{
		int result = -1;
		int version = 83;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		// script is set to null after its empty initialiser; null joins as empty, so the text
		// begins with the first fragment.
		script = null;
		script = script + StringTable.goq(-1823433579);
		script = script + StringTable.goq(-1823432740);
		script = script + StringTable.goq(-1823433046);
		script = script + StringTable.goq(-1823440778);
		script = script + StringTable.goq(-1823440041);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 84 uses step 10's listing query and column.
	/// </summary>
	public int UpdateToV84()
	{
		string sql;
		int result = -1;
		string message, name;
		int version = 84;
		message = StringTable.goq(-1823405725);
		sql = string.Empty;
		name = string.Empty;
		sql = StringTable.goq(-1823419439);
		queryRunner.ofu( sql );
		System.Data.DataTable table = null;
		if (queryRunner.ofu( StringTable.goq(-1823419457), ref table ) > 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		sql = string.Empty;
		foreach (object row in table.Rows) {
			name = ValueConverter.yqk( ((DataRow)row)[StringTable.goq(-1823419473)] );
			sql = sql + StringTable.goq(-1823440332) + name + StringTable.goq(-1823419653);
			// Each row adds two fragments with different prefixes and the same suffix as step 10,
			// so four rows give eight fragments.
			sql = sql + StringTable.goq(-1823440236) + name + StringTable.goq(-1823419653);
		}
		queryRunner.ofu( sql );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 85 reads and runs its script file. Nothing is run if the file is missing.
	/// </summary>
	public int UpdateToV85()
	{
		int result = -1;
		int version = 85;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823439372), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 86 appends five fixed fragments to a null start and runs them under one zjz call, so a
	/// single failing fragment fails the step and 86 is not recorded.
	/// </summary>
	public int UpdateToV86()
	{
		int result = -1;
		int version = 86;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = null;
		script = script + StringTable.goq(-1823439388);
		script = script + StringTable.goq(-1823439675);
		script = script + StringTable.goq(-1823438930);
		script = script + StringTable.goq(-1823438475);
		script = script + StringTable.goq(-1823438764);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 87 is a script-file step. Its result is passed to ProcessPatch, which stops on 1 or 2.
	/// </summary>
	public int UpdateToV87()
	{
		int result = -1;
		int version = 87;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823438037), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 88 reads and runs its script file and records 88 on success.
	/// </summary>
	public int UpdateToV88()
	{
		int result = -1;
		int version = 88;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823438053), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 89 is a script-file step. Its success line carries ReadUpdateFile's message, and a
	/// failure line carries ex.Message.
	/// </summary>
	public int UpdateToV89()
	{
		int result = -1;
		int version = 89;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823438069), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 90 appends one fixed fragment to null, which gives the same text as the fragment alone.
	/// </summary>
	public int UpdateToV90()
	{
		int result = -1;
		int version = 90;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		script = null;
		script = script + StringTable.goq(-1823437829);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 91 reads and runs its script file. With stored version 90 the bar has 6 steps and reads
	/// 0 while this one runs.
	/// </summary>
	public int UpdateToV91()
	{
		int result = -1;
		int version = 91;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823438257), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 92 starts from one fixed fragment, appends a second, and runs both as one text.
	/// </summary>
	public int UpdateToV92()
	{
		int result = -1;
		int version = 92;
		string message = StringTable.goq(-1823405725);
		string script = StringTable.goq(-1823438273);
		script = script + StringTable.goq(-1823437480);
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 93 is a script-file step. Codes 1 and 2 end the run before any statement of this step
	/// runs.
	/// </summary>
	public int UpdateToV93()
	{
		int result = -1;
		int version = 93;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823437562), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 94 reads and runs its script file. With stored version 93 it is the first of three
	/// steps.
	/// </summary>
	public int UpdateToV94()
	{
		int result = -1;
		int version = 94;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823437322), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 95 is a script-file step and the last that reads a file.
	/// </summary>
	public int UpdateToV95()
	{
		int result = -1;
		int version = 95;
		string message = StringTable.goq(-1823405725);
		string script = string.Empty;
		result = this.ReadUpdateFile( StringTable.goq(-1823437338), out message, out script );
		if (result != 0) {
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			return result;
		}
		queryRunner.ofu( script );
		try {
			queryRunner.zjz();
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Step 96 is the last step and equals targetVersion. After it succeeds, NeddedPatch returns
	/// false because 96 + 1 exceeds 96. A step 97 would need a matching public method and
	/// targetVersion raised to 97.
	/// </summary>
	public int UpdateToV96()
	{
		int result = -1;
		int version = 96;
		string message = StringTable.goq(-1823405725);
		queryRunner.ofu( StringTable.goq(-1823437354) );
		try {
			queryRunner.zjz();
			// Once 96 is stored, ProcessPatch in a later run returns at its first check, since 97
			// is above targetVersion.
			UpdateVersi( version );
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			result = 0;
		} catch (System.Exception ex) {
			message = ex.Message;
			string logLine = StringTable.goq(-1823396559) + Application.ProductVersion + StringTable.goq(-1823396546) + version.ToString() + StringTable.goq(-1823396565) + message;
			logLines.Add( logLine );
			this.errorCount ++;
			result = 1;
		}
		return result;
	}

}

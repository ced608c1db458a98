/*
 * Copies every row of a source query into a newly created destination file, one parameterised
 * insert per row, on a background thread. StartExport checks the path, deletes any existing file
 * and calls OpenDestination, which opens an OleDbSession for the chosen format, keeps its
 * connection in _connection and runs one setup statement; only then does it start ExportRecords on
 * _exportThread. ExportRecords reports progress through SetProgress, adds each failing row to
 * _log, closes the session and calls back to the UI thread through FinishFromThread to restore the
 * controls. _running blocks closing the form while work runs, and _exportDone, set only when no
 * row failed, gates the update step on the written file.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.IO;
using System.Data;

public sealed class AccessImportForm : XtraForm
{
    /// <summary>
    /// ExportRecords treats a positive return from this runner's ofu call as a failed query and
    /// returns without inserting anything.
    /// </summary>
    private QueryRunner _queryRunner;

    private LookupBinder _lookupBinder;

    private ComboBinder _comboBinder;

    /// <summary>
    /// Worker running ExportRecords; StartExport creates it after the destination opens and sets it
    /// to null when a cancel is confirmed.
    /// </summary>
    private Thread _exportThread;

    private VoidCallback _finishCallback;

    private VoidCallback _failCallback;

    /// <summary>
    /// Set when StartExport disables the controls and cleared when the export ends, is cancelled or
    /// cannot open the destination; Form_FormClosing refuses to close while it is true.
    /// </summary>
    private bool _running;

    /// <summary>
    /// Row count of the source table, used as the divisor for the progress percentage.
    /// </summary>
    private double _totalRows;

    /// <summary>
    /// Opened by OpenDestination on the UI thread and closed by ExportRecords on the worker thread
    /// after the last row has been tried.
    /// </summary>
    private OleDbSession _session;

    /// <summary>
    /// Taken from _session in OpenDestination; every insert in ExportRecords runs on it, so the
    /// destination must open before the thread starts.
    /// </summary>
    private OleDbConnection _connection;

    /// <summary>
    /// Reset to 0 at the start of each export and set to 1 only when no row failed; btnUpdate_Click
    /// needs it non-zero.
    /// </summary>
    private int _exportDone;

    /// <summary>
    /// Gets one entry per failed row with that row's code and the exception message; replaced by a
    /// fixed message when nothing failed, and shown by btnLog_Click.
    /// </summary>
    private string _log = string.Empty;

    private IContainer components;

    private TextEdit _txtFile;

    private LabelControl _lblFile;

    private OpenFileDialog _openFileDialog;

    private SimpleButton _btnExport;

    private ProgressBarControl _progress;

    private SimpleButton _btnClose;

    private SimpleButton _btnLog;

    private LabelControl _lblInstructions;

    private LabelControl _lblTitle;

    private LabelControl _lblNotice;

    private SaveFileDialog _saveFileDialog;

    private LabelControl _lblFormat;

    private ComboBoxEdit _cmbFormat;

    private SimpleButton _btnBrowse;

    private SimpleButton _btnUpdate;

    private delegate void VoidCallback();

    /// <summary>
    /// Lets SetProgress call itself again with the same value on the UI thread.
    /// </summary>
    private delegate void ProgressCallback(int value);

    public AccessImportForm()
    {
        InitializeComponent();

        _queryRunner = new QueryRunner(ConnectionSettings.wgc);
        _lookupBinder = new LookupBinder();
        _comboBinder = new ComboBinder(ConnectionSettings.wgc);

        // Runs here and again in Form_Load; the list is cleared first, so the second call does not
        // add the two entries twice.
        InitializeFormats();

        _finishCallback = new VoidCallback(OnExportFinished);
        _failCallback = new VoidCallback(OnExportFailed);
        _running = false;
    }

    /// <summary>
    /// Fills the format combo with two entries and selects the second one. Every later format check
    /// compares EditValue with these same strings, so the entries here and those checks must change
    /// together.
    /// </summary>
    private void InitializeFormats()
    {
        _lblInstructions.Text = StringTable.goq(-1823277079);
        _cmbFormat.Properties.Items.Clear();
        _cmbFormat.Properties.Items.Add(StringTable.goq(-1823273647));
        _cmbFormat.Properties.Items.Add(StringTable.goq(-1823273635));
        _cmbFormat.EditValue = StringTable.goq(-1823273635);

        // Show information if the PC has 64bit Architecture!
        if (PlatformInfo.apb() == 64)
        {
            _lblNotice.Visible = true;
        }
    }

    /// <summary>
    /// Runs on _exportThread. Loads all source rows into one DataTable, then inserts them one by
    /// one through a single OleDbCommand whose text and parameters are rebuilt for each row.
    /// </summary>
    private void ExportRecords()
    {
        OleDbCommand _cmd;
        string _sqlInsert = string.Empty;
        string _fCod = string.Empty;
        string _login = string.Empty;
        string _keystr = string.Empty;

        string _Fone = string.Empty;
        string _Mcel = string.Empty;
        string _Fax = string.Empty;
        string _Splz = string.Empty;
        string _Andr = string.Empty;
        string _Stnt = string.Empty;
        string _Cep = string.Empty;
        string _Endr = string.Empty;
        string _Nbro = string.Empty;
        string _Cmpl = string.Empty;
        string _Bair = string.Empty;
        string _Cddd = string.Empty;
        string _Estd = string.Empty;
        string _Extra1 = string.Empty;
        string _Extra2 = string.Empty;
        string _Extra3 = string.Empty;
        string _Extra4 = string.Empty;
        string _Extra5 = string.Empty;

        string _fixedText1 = StringTable.goq(-1823277425);
        string _fixedText2 = StringTable.goq(-1823353212);
        string _emptyText = string.Empty;

        string _Extra6 = string.Empty;
        string _Extra7 = string.Empty;
        string _Extra8 = string.Empty;
        string _Extra9 = string.Empty;
        string _Extra10 = string.Empty;
        string _Extra11 = string.Empty;
        string _Extra12 = string.Empty;
        string _Extra13 = string.Empty;
        string _Extra14 = string.Empty;
        string _Extra15 = string.Empty;

        double _Vlim = 0.00, _zeroValue = 0.00, _Rfail = 0.00;
        double cont = 0.00, _Perc = 0.00;

        _queryRunner.ofu(StringTable.goq(-1823284871));

        DataTable _dt = null;
        // The main query fills _dt; a positive result means it failed, and the method returns
        // before any progress or insert.
        if (_queryRunner.ofu(StringTable.goq(-1823220643), ref _dt) > 0)
        {
            _session.Close();
            _running = false;
            if (InvokeRequired)
            {
                Invoke(_failCallback);
            }
            return;
        }
        _totalRows = _dt.Rows.Count;
        double div = _totalRows;

        _cmd = new OleDbCommand();

        _cmd.Connection = _connection;

        _cmd.CommandType = CommandType.Text;

        foreach (DataRow _dr in _dt.Rows)
        {
            cont++;

            try
            {
                // With 200 rows, the 50th row gives 50 / 200 * 100 = 25, so the bar shows 25
                // before that row is inserted.
                _Perc = cont / div * 100;
            }
            catch (Exception)
            {
                _Perc = 1;
            }

            // Progress is reported before the insert, so the last row moves the bar to 100 even if
            // its insert then fails.
            SetProgress(Convert.ToInt32(_Perc));

            try
            {
                // Each column is looked up by name, so a column missing from the source throws
                // here and the row is logged as failed. All values go through yqk except the one
                // stored in _Vlim, which goes through yql into a double.
                _fCod = ValueConverter.yqk(_dr[StringTable.goq(-1823221240)]);
                _login = ValueConverter.yqk(_dr[StringTable.goq(-1823364511)]);
                _keystr = ValueConverter.yqk(_dr[StringTable.goq(-1823461814)]);
                _Fone = ValueConverter.yqk(_dr[StringTable.goq(-1823225445)]);
                _Mcel = ValueConverter.yqk(_dr[StringTable.goq(-1823225466)]);
                _Fax = ValueConverter.yqk(_dr[StringTable.goq(-1823225743)]);
                _Splz = ValueConverter.yqk(_dr[StringTable.goq(-1823225758)]);
                _Andr = ValueConverter.yqk(_dr[StringTable.goq(-1823225748)]);
                _Stnt = ValueConverter.yqk(_dr[StringTable.goq(-1823461877)]);
                _Cep = ValueConverter.yqk(_dr[StringTable.goq(-1823225665)]);
                _Endr = ValueConverter.yqk(_dr[StringTable.goq(-1823225646)]);
                _Nbro = ValueConverter.yqk(_dr[StringTable.goq(-1823225652)]);
                _Cmpl = ValueConverter.yqk(_dr[StringTable.goq(-1823225762)]);
                _Bair = ValueConverter.yqk(_dr[StringTable.goq(-1823225781)]);
                _Cddd = ValueConverter.yqk(_dr[StringTable.goq(-1823372111)]);
                _Estd = ValueConverter.yqk(_dr[StringTable.goq(-1823219909)]);
                _Extra1 = ValueConverter.yqk(_dr[StringTable.goq(-1823219925)]);
                _Extra2 = ValueConverter.yqk(_dr[StringTable.goq(-1823429947)]);
                _Extra3 = ValueConverter.yqk(_dr[StringTable.goq(-1823220101)]);
                _Extra4 = ValueConverter.yqk(_dr[StringTable.goq(-1823219772)]);
                _Extra5 = ValueConverter.yqk(_dr[StringTable.goq(-1823284931)]);
                _Vlim = ValueConverter.yql(_dr[StringTable.goq(-1823219942)]);
                _Extra6 = ValueConverter.yqk(_dr[StringTable.goq(-1823220117)]);
                _Extra7 = ValueConverter.yqk(_dr[StringTable.goq(-1823219892)]);
                _Extra8 = ValueConverter.yqk(_dr[StringTable.goq(-1823219793)]);
                _Extra9 = ValueConverter.yqk(_dr[StringTable.goq(-1823220134)]);
                _Extra10 = ValueConverter.yqk(_dr[StringTable.goq(-1823220153)]);
                _Extra11 = ValueConverter.yqk(_dr[StringTable.goq(-1823220170)]);
                _Extra12 = ValueConverter.yqk(_dr[StringTable.goq(-1823220188)]);
                _Extra13 = ValueConverter.yqk(_dr[StringTable.goq(-1823219819)]);
                _Extra14 = ValueConverter.yqk(_dr[StringTable.goq(-1823219835)]);
                _Extra15 = ValueConverter.yqk(_dr[StringTable.goq(-1823220208)]);

                // The format selects which of two insert statements runs; the first combo entry
                // uses the first text, anything else uses the second.
                if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273647)))
                {
                    _sqlInsert = StringTable.goq(-1823284945);
                }
                else
                {
                    _sqlInsert = StringTable.goq(-1823284334);
                }

                _cmd.CommandText = _sqlInsert;
                // The same command object is reused for every row, so its parameters are cleared
                // here; without this, each row would keep adding to the previous row's parameters.
                _cmd.Parameters.Clear();

                // OleDb binds parameters by position, not by name, so the order of these
                // AddWithValue calls must match the placeholders in the statement chosen above.
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284156), _fCod);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284176), _login);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284164), _keystr);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284178), _Fone);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284198), _Mcel);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284214), _Fax);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823283980), _Splz);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823283993), _Andr);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284010), _Stnt);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284003), _Cep);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284023), _Endr);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284038), _Nbro);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284054), _Cmpl);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284076), _Bair);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823264105), _Cddd);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823284095), _Estd);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823283338), _Extra1);
                _cmd.Parameters.AddWithValue(StringTable.goq(-1823283354), _Extra2);
                // With the first format 36 parameters are bound, including _Extra3 and _Vlim. The
                // other format binds 34, leaving out those two, and puts _Extra12 after _Extra8
                // and _Extra13 before _Extra11, so each list must follow its own statement.
                if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273647)))
                {
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283373), _Extra3);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283389), _Extra4);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283408), _Extra5);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283421), _Vlim);
                    // _fixedText1, _fixedText2, _emptyText and _zeroValue have the same value for
                    // every row.
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283439), _fixedText1);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283455), _fixedText2);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823263413), _emptyText);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283209), _zeroValue);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283225), _Extra6);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283242), _Extra7);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283262), _Extra8);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283255), _Extra9);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283269), _Extra10);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283285), _Extra11);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283298), _Extra12);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283317), _Extra13);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283592), _Extra14);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283601), _Extra15);
                }
                else
                {
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283389), _Extra4);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283408), _Extra5);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283439), _fixedText1);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283455), _fixedText2);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823263413), _emptyText);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283209), _zeroValue);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283225), _Extra6);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283242), _Extra7);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283262), _Extra8);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283298), _Extra12);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283255), _Extra9);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283269), _Extra10);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283317), _Extra13);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283285), _Extra11);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283592), _Extra14);
                    _cmd.Parameters.AddWithValue(StringTable.goq(-1823283601), _Extra15);
                }
                // Each row is a separate insert, so an exception affects only this row and the
                // loop goes on to the next one.
                _cmd.ExecuteNonQuery();
            }
            catch (Exception _erro)
            {
                // _fCod is the first value read, so only a failure on that read leaves the
                // previous row's code in this entry.
                _Rfail++;
                _log = _log + StringTable.goq(-1823273378) + _fCod + StringTable.goq(-1823273400) + _erro.Message + StringTable.goq(-1823355094);
            }
        }

        // The session is closed on the worker thread once every row has been tried, before the UI
        // is told the export ended.
        _session.Close();

        // An empty log means no row failed; only then is it replaced by a fixed message and
        // _exportDone set, which allows the update step.
        if (_log.Trim().Equals(string.Empty))
        {
            _log = StringTable.goq(-1823273430);
            _exportDone = 1;
        }

        _running = false;

        // This method runs on _exportThread, so the final UI work goes through Invoke. Invoke
        // waits until FinishFromThread has run on the UI thread.
        if (InvokeRequired)
        {
            Invoke(new VoidCallback(FinishFromThread));
        }
    }

    /// <summary>
    /// Either cancels a running export or starts a new one. The choice depends on the button
    /// caption, which StartExport switches to its running text below.
    /// </summary>
    private void StartExport()
    {
        _exportDone = 0;

        // When the caption shows the running text and the user answers Yes, the worker thread is
        // aborted and waited for, the session is closed and the controls are restored; No leaves
        // the export running.
        if (_btnExport.Text.Equals(StringTable.goq(-1823217740)))
        {
            if (MessageBox.Show(StringTable.goq(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                _exportThread.Abort();
                _exportThread.Join();
                _session.Close();
                _exportThread = null;
                _running = false;
                OnExportFinished();
            }
            return;
        }

        string _Fl = _txtFile.Text.Trim();

        // An empty path stops here with a message before any control or the log is changed.
        if (_Fl.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.goq(-1823266293), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        _log = string.Empty;

        _btnExport.Enabled = Enabled;
        _btnClose.Enabled = false;
        _btnUpdate.Enabled = false;
        _btnExport.Text = StringTable.goq(-1823217740);
        _btnBrowse.Enabled = false;
        _cmbFormat.Enabled = false;
        _btnLog.Visible = false;
        _running = true;

        // Any existing file at the path is deleted, so the destination is always created from
        // scratch.
        try
        {
            if (File.Exists(_Fl)) File.Delete(_Fl);
        }
        catch (Exception _erro)
        {
            MessageBox.Show(_erro.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ResetControls();
            return;
        }

        // OpenDestination returns 0 only on success; any other value restores the controls and no
        // thread is started.
        if (OpenDestination() != 0)
        {
            ResetControls();
            return;
        }

        _exportThread = new Thread(ExportRecords);
        _exportThread.Start();
    }

    /// <summary>
    /// Called from the worker thread. Off the UI thread it calls itself again through Invoke with
    /// the same value, so only the UI thread sets Position.
    /// </summary>
    private void SetProgress(int _Valor)
    {
        if (_progress.InvokeRequired)
        {
            ProgressCallback _l = new ProgressCallback(SetProgress);

            Invoke(_l, new object[] { _Valor });
            return;
        }

        _progress.Position = _Valor;
        // Refresh repaints the form immediately, so each step shows while the worker keeps going.
        Refresh();
    }

    /// <summary>
    /// Puts the controls back in their idle state, shows the log button and a completion message.
    /// It runs on the UI thread after a normal finish and after a confirmed cancel, and leaves
    /// _running to its callers, which clear it first.
    /// </summary>
    private void OnExportFinished()
    {
        _btnExport.Enabled = true;
        _btnClose.Enabled = true;
        _btnUpdate.Enabled = true;
        _btnLog.Visible = true;
        _btnExport.Text = StringTable.goq(-1823376507);

        _progress.Position = 0;
        _btnBrowse.Enabled = true;
        _cmbFormat.Enabled = true;

        MessageBox.Show(this, StringTable.goq(-1823266098), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void OnExportFailed()
    {
        _btnExport.Enabled = true;
        _btnClose.Enabled = true;
        _btnUpdate.Enabled = true;
        _btnLog.Visible = true;
        _btnExport.Text = StringTable.goq(-1823376507);

        _progress.Position = 0;
        _btnBrowse.Enabled = true;
        _cmbFormat.Enabled = true;

        _running = false;
        MessageBox.Show(this, StringTable.goq(-1823283645), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Same restore as OnExportFinished without a message, and also clears _running; used when the
    /// destination cannot be opened.
    /// </summary>
    private void ResetControls()
    {
        _btnExport.Enabled = true;
        _btnClose.Enabled = true;
        _btnUpdate.Enabled = true;
        _btnLog.Visible = true;
        _btnExport.Text = StringTable.goq(-1823376507);

        _progress.Position = 0;
        _btnBrowse.Enabled = true;
        _cmbFormat.Enabled = true;
        _running = false;
    }

    private void btnExport_Click(object _s, EventArgs _e)
    {
        StartExport();
    }

    /// <summary>
    /// Blocks every close while an export runs, whether it comes from btnClose, the title bar or
    /// the system.
    /// </summary>
    private void Form_FormClosing(object _s, FormClosingEventArgs _e)
    {
        if (_running)
        {
            _e.Cancel = true;
        }
    }

    private void btnClose_Click(object _s, EventArgs _e)
    {
        Close();
    }

    private void btnLog_Click(object _s, EventArgs _e)
    {
        MessageForm _v = new MessageForm(StringTable.goq(-1823265433), _log);
        _v.ShowDialog();
    }

    /// <summary>
    /// The file filter depends on the format: the first entry takes it from
    /// OleDbSession.GetProviderKeyword, the other uses a fixed string. FileName is emptied before
    /// the dialog opens, so a cancelled dialog leaves _txtFile as it was.
    /// </summary>
    private void btnBrowse_Click(object _s, EventArgs _e)
    {
        string _Ku = string.Empty;

        _saveFileDialog.FileName = string.Empty;
        _saveFileDialog.Title = StringTable.goq(-1823442299);

        if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273647)))
        {
            _saveFileDialog.Filter = OleDbSession.GetProviderKeyword();
        }
        else
        {
            _saveFileDialog.Filter = StringTable.goq(-1823265489);
        }

        _saveFileDialog.ShowDialog();

        if (!_saveFileDialog.FileName.Trim().Equals(string.Empty))
        {
            _Ku = _saveFileDialog.FileName.Trim();
            _txtFile.Text = _Ku;
        }
    }

    /// <summary>
    /// Runs ValueConverter.yqv on the written file only when a path is set and the last export
    /// finished with no failed rows; otherwise it shows an error.
    /// </summary>
    private void btnUpdate_Click(object _s, EventArgs _e)
    {
        string _Ku = _txtFile.Text.Trim();

        if (_Ku != string.Empty && _exportDone != 0)
        {
            ValueConverter.yqv(_Ku);
        }
        else
        {
            MessageBox.Show(this, StringTable.goq(-1823265522), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void Form_Load(object _s, EventArgs _e)
    {
        InitializeFormats();
    }

    /// <summary>
    /// Hides the notice, then shows it with one text on a 64-bit result from PlatformInfo.apb and
    /// with another for the second format; the second text wins when both apply.
    /// </summary>
    private void cmbFormat_SelectedIndexChanged(object _s, EventArgs _e)
    {
        _lblNotice.Visible = false;

        if (PlatformInfo.apb() == 64)
        {
            _lblNotice.Visible = true;
            _lblNotice.Text = StringTable.goq(-1823273650);
        }

        if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273635)))
        {
            _lblNotice.Visible = true;
            _lblNotice.Text = StringTable.goq(-1823278121);
        }

        // The path is cleared, so a file must be chosen again through btnBrowse_Click with the
        // filter of the new format before exporting.
        _txtFile.EditValue = string.Empty;
    }

    /// <summary>
    /// Returns 0 when the session opened and the setup statement ran, and -1 otherwise. A non-zero
    /// result from Open or OpenFallback returns without a message, while an exception shows one
    /// that includes its text.
    /// </summary>
    private int OpenDestination()
    {
        int _retorno;
        int _saida = 0;
        string _sqlExcp = string.Empty;

        _retorno = -1;

        string _path = _txtFile.Text.Trim();

        try
        {
            _session = new OleDbSession(_path);

            // The second format opens through OpenFallback and the first through Open(false).
            if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273635)))
            {
                _saida = _session.OpenFallback();
            }
            else
            {
                _saida = _session.Open(false);
            }

            if (_saida != 0)
            {
                _session.Close();
                _running = false;
                return _retorno;
            }

            _connection = _session.GetConnection();

            // Runs one format-specific statement on the new connection before any row is inserted;
            // if it throws, the export does not start.
            if (((object)_cmbFormat.EditValue).Equals(StringTable.goq(-1823273647)))
            {
                _sqlExcp = StringTable.goq(-1823283520);
            }
            else
            {
                _sqlExcp = StringTable.goq(-1823283145);
            }

            OleDbCommand _att = new OleDbCommand(_sqlExcp, _connection);

            _att.ExecuteNonQuery();

            _retorno = 0;
        }
        catch (Exception _erro)
        {
            if (_session != null)
            {
                _session.Close();
            }
            MessageBox.Show(StringTable.goq(-1823282256) + _erro.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return _retorno;
        }

        return _retorno;
    }

    protected override void Dispose(bool _disposing)
    {
        if (_disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(_disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires their event handlers. _txtFile is read-only, so
    /// the path can only be set through btnBrowse_Click.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessImportForm));
        _txtFile = new DevExpress.XtraEditors.TextEdit();
        _lblFile = new DevExpress.XtraEditors.LabelControl();
        _openFileDialog = new System.Windows.Forms.OpenFileDialog();
        _btnExport = new DevExpress.XtraEditors.SimpleButton();
        _progress = new DevExpress.XtraEditors.ProgressBarControl();
        _btnClose = new DevExpress.XtraEditors.SimpleButton();
        _btnLog = new DevExpress.XtraEditors.SimpleButton();
        _lblInstructions = new DevExpress.XtraEditors.LabelControl();
        _lblTitle = new DevExpress.XtraEditors.LabelControl();
        _lblNotice = new DevExpress.XtraEditors.LabelControl();
        _saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        _lblFormat = new DevExpress.XtraEditors.LabelControl();
        _cmbFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        _btnBrowse = new DevExpress.XtraEditors.SimpleButton();
        _btnUpdate = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this._txtFile.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._progress.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbFormat.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // _txtFile
        // 
        this._txtFile.Location = new System.Drawing.Point(101, 241);
        this._txtFile.Name = StringTable.goq(-1823400805);
        this._txtFile.Properties.ReadOnly = true;
        this._txtFile.Size = new System.Drawing.Size(244, 20);
        this._txtFile.TabIndex = 9;
        // 
        // _lblFile
        // 
        this._lblFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblFile.Location = new System.Drawing.Point(13, 244);
        this._lblFile.Name = StringTable.goq(-1823350467);
        this._lblFile.Size = new System.Drawing.Size(85, 13);
        this._lblFile.TabIndex = 21;
        this._lblFile.Text = StringTable.goq(-1823277869);
        // 
        // _btnExport
        // 
        this._btnExport.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._btnExport.Appearance.Options.UseFont = true;
        this._btnExport.Image = ((System.Drawing.Image)(ButtonImages.smr()));
        this._btnExport.Location = new System.Drawing.Point(180, 338);
        this._btnExport.Name = StringTable.goq(-1823363707);
        this._btnExport.Size = new System.Drawing.Size(95, 32);
        this._btnExport.TabIndex = 26;
        this._btnExport.Text = StringTable.goq(-1823376507);
        this._btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // _progress
        // 
        this._progress.Location = new System.Drawing.Point(49, 302);
        this._progress.Name = StringTable.goq(-1823216945);
        this._progress.Size = new System.Drawing.Size(381, 18);
        this._progress.TabIndex = 28;
        // 
        // _btnClose
        // 
        this._btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.goq(-1823349746))));
        this._btnClose.Location = new System.Drawing.Point(380, 405);
        this._btnClose.Name = StringTable.goq(-1823349533);
        this._btnClose.Size = new System.Drawing.Size(84, 25);
        this._btnClose.TabIndex = 29;
        this._btnClose.Text = StringTable.goq(-1823357449);
        this._btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // _btnLog
        // 
        this._btnLog.Image = ((System.Drawing.Image)(ButtonImages.sko()));
        this._btnLog.Location = new System.Drawing.Point(247, 405);
        this._btnLog.Name = StringTable.goq(-1823448997);
        this._btnLog.Size = new System.Drawing.Size(127, 25);
        this._btnLog.TabIndex = 30;
        this._btnLog.Text = StringTable.goq(-1823449019);
        this._btnLog.Visible = false;
        this._btnLog.Click += new System.EventHandler(this.btnLog_Click);
        // 
        // _lblInstructions
        // 
        this._lblInstructions.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblInstructions.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this._lblInstructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this._lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this._lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblInstructions.Location = new System.Drawing.Point(12, 34);
        this._lblInstructions.Name = StringTable.goq(-1823361980);
        this._lblInstructions.Size = new System.Drawing.Size(453, 115);
        this._lblInstructions.TabIndex = 35;
        this._lblInstructions.Text = StringTable.goq(-1823230634);
        // 
        // _lblTitle
        // 
        this._lblTitle.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this._lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblTitle.Location = new System.Drawing.Point(12, 9);
        this._lblTitle.Name = StringTable.goq(-1823356537);
        this._lblTitle.Size = new System.Drawing.Size(226, 19);
        this._lblTitle.TabIndex = 34;
        this._lblTitle.Text = StringTable.goq(-1823282260);
        // 
        // _lblNotice
        // 
        this._lblNotice.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblNotice.Appearance.ForeColor = System.Drawing.Color.Red;
        this._lblNotice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this._lblNotice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this._lblNotice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this._lblNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblNotice.Location = new System.Drawing.Point(12, 164);
        this._lblNotice.Name = StringTable.goq(-1823277890);
        this._lblNotice.Size = new System.Drawing.Size(453, 31);
        this._lblNotice.TabIndex = 37;
        this._lblNotice.Text = StringTable.goq(-1823273650);
        this._lblNotice.Visible = false;
        // 
        // _lblFormat
        // 
        this._lblFormat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblFormat.Location = new System.Drawing.Point(13, 218);
        this._lblFormat.Name = StringTable.goq(-1823356906);
        this._lblFormat.Size = new System.Drawing.Size(85, 13);
        this._lblFormat.TabIndex = 39;
        this._lblFormat.Text = StringTable.goq(-1823277944);
        // 
        // _cmbFormat
        // 
        this._cmbFormat.Location = new System.Drawing.Point(101, 215);
        this._cmbFormat.Name = StringTable.goq(-1823277187);
        this._cmbFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._cmbFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this._cmbFormat.Size = new System.Drawing.Size(156, 20);
        this._cmbFormat.TabIndex = 38;
        this._cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
        // 
        // _btnBrowse
        // 
        this._btnBrowse.Image = ((System.Drawing.Image)(ButtonImages.sko()));
        this._btnBrowse.Location = new System.Drawing.Point(351, 239);
        this._btnBrowse.Name = StringTable.goq(-1823277264);
        this._btnBrowse.Size = new System.Drawing.Size(94, 24);
        this._btnBrowse.TabIndex = 45;
        this._btnBrowse.Text = StringTable.goq(-1823277274);
        this._btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        // 
        // _btnUpdate
        // 
        this._btnUpdate.Appearance.Font = new System.Drawing.Font(StringTable.goq(-1823356587), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._btnUpdate.Appearance.Options.UseFont = true;
        this._btnUpdate.Image = ((System.Drawing.Image)(ButtonImages.sjq()));
        this._btnUpdate.Location = new System.Drawing.Point(12, 405);
        this._btnUpdate.Name = StringTable.goq(-1823277912);
        this._btnUpdate.Size = new System.Drawing.Size(127, 25);
        this._btnUpdate.TabIndex = 40;
        this._btnUpdate.Text = StringTable.goq(-1823277926);
        this._btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
        // 
        // AccessImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 443);
        this.Controls.Add(this._btnBrowse);
        this.Controls.Add(this._btnUpdate);
        this.Controls.Add(this._lblFormat);
        this.Controls.Add(this._cmbFormat);
        this.Controls.Add(this._lblNotice);
        this.Controls.Add(this._lblTitle);
        this.Controls.Add(this._btnLog);
        this.Controls.Add(this._btnClose);
        this.Controls.Add(this._progress);
        this.Controls.Add(this._btnExport);
        this.Controls.Add(this._lblFile);
        this.Controls.Add(this._txtFile);
        this.Controls.Add(this._lblInstructions);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.goq(-1823356680))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.goq(-1823282296);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.goq(-1823282582);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this._txtFile.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._progress.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._cmbFormat.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Target of the worker's final Invoke; it runs on the UI thread and only hands over to
    /// OnExportFinished.
    /// </summary>
    private void FinishFromThread()
    {
        OnExportFinished();
    }
}

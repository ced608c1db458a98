/*
 * Lets the user pick a spreadsheet file and sheet, reads the sheet's rows over OLE DB, and
 * compares each row's price with the agreed price found by a database query. When the price
 * differs, it writes a price-difference record. The UI thread validates input and loads all rows
 * into mdatData. A background thread then walks those rows and appends skip and error notes to
 * mstrLog. It reports progress and completion back through Invoke, and the UI stays locked until
 * EvtImportSuccess or EvtImportFailed resets it.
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

public sealed class DatabaseImportForm : DevExpress.XtraEditors.XtraForm
{
    #region Variables

    /// <summary>
    /// Lookup helper, used only by InitCaptions to read the two code-name settings.
    /// </summary>
    private LookupBinder mobjDataBase;
    /// <summary>
    /// Shared query runner used by both lookup methods on the worker thread. Each query is built
    /// through several ofu calls (text, then parameters, then execute), so two lookups must not
    /// overlap on it.
    /// </summary>
    private QueryRunner mobjComp;
    private ComboBinder mobjCreateDesign;
    private RecordRepository mobjStock;
    private OleDbConnection mdbConnection;
    private OleDbSession mobjExcel;
    private Thread mthdImport;
    private UiAction mdelEndEvents;
    private UiAction mdelStartEvents;
    private bool mblnIsImportRunning;
    /// <summary>
    /// Row total read from the first query in Import. It is the divisor for the progress percentage
    /// in mthdImportProcessTable.
    /// </summary>
    private double mdblImportAllRows;

    private string mstrExcelFileName = string.Empty;
    /// <summary>
    /// Accumulates skipped-row and error notes from both the UI thread and the worker thread. It is
    /// cleared at the start of each Import and shown by btnHelp_Click.
    /// </summary>
    private string mstrLog = string.Empty;
    private string mstrImportFromMXPath = string.Empty;
    private string mstrDatabase = string.Empty;
    private string mstrUserCode = string.Empty;
    /// <summary>
    /// Sheet rows loaded on the UI thread and read by the worker. Column 0 holds the code, column 1
    /// the id and column 2 the price.
    /// </summary>
    private DataTable mdatData;

    private IContainer components;
    private SimpleButton btnOpenFile;
    private TextEdit txtPath;
    private LabelControl lblPath;
    private OpenFileDialog openFileDlgMain;
    private ComboBoxEdit cmbTab;
    private LabelControl lblTab;
    private CheckEdit chkHasHeader;
    private LabelControl lblHasHeader;
    private SimpleButton btnImport;
    private ProgressBarControl prbPosition;
    private SimpleButton btnCancel;
    private SimpleButton sbtProcessIcon;
    private SimpleButton sbtExplanation;
    private LabelControl lblInformation;
    private LabelControl lblTitle;
    private LabelControl lblExplanation;
    private LabelControl lblWarning;

    #endregion

    #region Constructor

    /// <summary>
    /// The parameter is stored in mstrUserCode, which EvtImportFromExcelToTable later overwrites
    /// with each row's id.
    /// </summary>
    public DatabaseImportForm(string mstrUserCodeParam)
    {
        InitializeComponent();

        mobjComp = new QueryRunner(ConnectionSettings.wgc);
        mobjDataBase = new LookupBinder();
        mobjCreateDesign = new ComboBinder(ConnectionSettings.wgc);
        mobjStock = new RecordRepository(ConnectionSettings.wgc);

        mstrUserCode = mstrUserCodeParam;

        // Runs before the form is shown, and DatabaseImportForm_Load runs it again, so the
        // captions and settings are read twice.
        InitCaptions();
        mdelEndEvents = new UiAction(EvtImportSuccess);
        mdelStartEvents = new UiAction(EvtImportFailed);
        mblnIsImportRunning = false;
    }

    #endregion

    #region Local functions

    private void InitCaptions()
    {

        lblInformation.Text = StringTable.goq(-1823295259);

        mstrDatabase = mobjDataBase.GetCodeName(StringTable.goq(-1823349065));
        mstrImportFromMXPath = mobjDataBase.GetCodeName(StringTable.goq(-1823349247));

        // The explanation label starts hidden in InitializeComponent and is shown only when
        // PlatformInfo.apb() returns 64.
        if (PlatformInfo.apb() == 64)
        {
            lblExplanation.Visible = true;
        }
    }

    /// <summary>
    /// FileName is reset before the dialog opens, so cancelling leaves it empty and the
    /// trimmed-empty check skips loading.
    /// </summary>
    private void OpenFile(object sender, EventArgs e)
    {
        openFileDlgMain.FileName = string.Empty;
        openFileDlgMain.Title = StringTable.goq(-1823303926);
        openFileDlgMain.Multiselect = false;
        openFileDlgMain.Filter = OleDbSession.GetDriverName();

        openFileDlgMain.ShowDialog();

        if (!openFileDlgMain.FileName.Trim().Equals(string.Empty))
        {
            mstrExcelFileName = openFileDlgMain.FileName.Trim();
            txtPath.Text = mstrExcelFileName;
            LoadFile();
        }
    }

    /// <summary>
    /// Fills the sheet combo with table names from the OLE DB schema, removing two fixed fragments
    /// from each name. A nonzero Open result returns silently and leaves the combo unchanged. The
    /// session is closed again after listing, and Import reopens the file.
    /// </summary>
    private void LoadFile()
    {
        mobjExcel = new OleDbSession(mstrExcelFileName);
        if (mobjExcel.Open() != 0)
        {
            return;
        }
        mdbConnection = mobjExcel.GetConnection();
        DataTable dttSchema = mdbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

        cmbTab.Properties.Items.Clear();

        foreach (DataRow drwTemp in dttSchema.Rows)
        {
            string strTemp = ValueConverter.yqk(drwTemp[StringTable.goq(-1823303712)]);
            strTemp = strTemp.Replace(StringTable.goq(-1823303727), string.Empty).Replace(StringTable.goq(-1823353969), string.Empty);
            cmbTab.Properties.Items.Add(strTemp);
        }

        prbPosition.Position = 0;
        sbtProcessIcon.Visible = false;
        mobjExcel.Close();
    }

    /// <summary>
    /// The same button both starts and stops an import. The stop path is chosen by comparing the
    /// button text with the caption set just before the worker starts, and that caption is restored
    /// by EvtImportSuccess and EvtImportFailed.
    /// </summary>
    private void Import()
    {
        string strKrdx_Kal = cmbTab.Text.Trim();

        if (btnImport.Text.Equals(StringTable.goq(-1823217740)))
        {
            if (MessageBox.Show(StringTable.goq(-1823217760), StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // After the user confirms, the worker is aborted and the success handler resets
                // the UI and closes the connection.
                mthdImport.Abort();
                mthdImport = null;
                mblnIsImportRunning = false;
                EvtImportSuccess();
            }
            return;
        }

        // Three checks run before any file access: a file was chosen, it still exists on disk, and
        // a sheet is selected. Each failure shows a message and returns.
        if (mstrExcelFileName.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.goq(-1823303719), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (!File.Exists(mstrExcelFileName))
        {
            MessageBox.Show(StringTable.goq(-1823303783), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (strKrdx_Kal.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.goq(-1823304096), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        mstrLog = string.Empty;

        OleDbCommand dbcCommand;

        DataTable dtbTemp = new DataTable(StringTable.goq(-1823304183));

        mobjExcel = null;
        mobjExcel = new OleDbSession(mstrExcelFileName);
        // The header checkbox is passed to Open, so it decides whether the sheet's first row is
        // read as data.
        if (mobjExcel.Open(chkHasHeader.Checked, true) != 0)
        {
            return;
        }
        mdbConnection = mobjExcel.GetConnection();
        dbcCommand = new OleDbCommand(StringTable.goq(-1823303947) + strKrdx_Kal + StringTable.goq(-1823303978), mdbConnection);

        try
        {
            // If either query throws, its message goes into mstrLog and EvtImportFailed resets the
            // UI without starting the worker.
            OleDbDataReader dbrReader = dbcCommand.ExecuteReader();
            dtbTemp.Load(dbrReader);
        }
        catch (Exception ex)
        {
            mstrLog = mstrLog + StringTable.goq(-1823303972) + ex.Message + StringTable.goq(-1823355094);
            mblnIsImportRunning = false;
            EvtImportFailed();
            return;
        }

        // Each row overwrites the total, so only the first column of the last returned row counts.
        foreach (DataRow drow in dtbTemp.Rows)
        {
            mdblImportAllRows = ValueConverter.yqm(drow[0]);
        }
        sbtProcessIcon.Visible = false;

        mdatData = null;

        mdatData = new DataTable(StringTable.goq(-1823304183));

        dbcCommand = new OleDbCommand(StringTable.goq(-1823303264) + strKrdx_Kal + StringTable.goq(-1823303978), mdbConnection);

        try
        {
            OleDbDataReader dbrReader = dbcCommand.ExecuteReader();
            mdatData.Load(dbrReader);
        }
        catch (Exception ex)
        {
            mstrLog = mstrLog + StringTable.goq(-1823303972) + ex.Message + StringTable.goq(-1823355094);
            mblnIsImportRunning = false;
            EvtImportFailed();
            return;
        }

        // The controls are locked before the worker starts, and only the import button stays
        // enabled so it can serve as the stop button.
        btnImport.Enabled = this.Enabled;
        btnCancel.Enabled = false;
        btnOpenFile.Enabled = false;
        btnImport.Text = StringTable.goq(-1823217740);
        chkHasHeader.Enabled = false;
        cmbTab.Enabled = false;

        mblnIsImportRunning = true;

        mthdImport = new Thread(new ThreadStart(mthdImportProcessTable));
        mthdImport.Start();

    }

    /// <summary>
    /// Runs the lookup with the code upper-cased. A nonzero result from ofu returns false and
    /// leaves strKrdxId empty. Otherwise it counts the returned rows and keeps the id from the last
    /// one. It returns true when at least one row came back.
    /// </summary>
    private bool lngFetchProv(string strKrdx, out string strKrdxId)
    {
        bool blnIsExist = false;
        int lngTemp;
        string strTemp = string.Empty;

        strKrdxId = string.Empty;

        mobjComp.ofu(StringTable.goq(-1823294887));
        mobjComp.ofu(StringTable.goq(-1823294845), strKrdx.ToUpper());

        DataTable dtbTemp = null;

        if (mobjComp.ofu(StringTable.goq(-1823218100), ref dtbTemp) != 0)
        {
            return blnIsExist;
        }

        lngTemp = 0;
        foreach (DataRow drow in dtbTemp.Rows)
        {
            strTemp = ValueConverter.yqk(drow[StringTable.goq(-1823382102)]);

            lngTemp = lngTemp + 1;
        }

        if (lngTemp > 0)
        {
            blnIsExist = true;
        }

        strKrdxId = strTemp;

        return blnIsExist;
    }

    private string dtmGetBuildNo()
    {
        return StringTable.goq(-1823294096);
    }

    /// <summary>
    /// Joins fixed fragments with the dtmGetBuildNo text inserted between them twelve times.
    /// lngFindForJense uses the result as its query text.
    /// </summary>
    private string dtmGenerateSQL()
    {
        return StringTable.goq(-1823294116) +
        dtmGetBuildNo() +
        StringTable.goq(-1823293526) +
        dtmGetBuildNo() +
        StringTable.goq(-1823293763) +
        dtmGetBuildNo() +
        StringTable.goq(-1823301538) +
        dtmGetBuildNo() +
        StringTable.goq(-1823300834) +
        dtmGetBuildNo() +
        StringTable.goq(-1823300967) +
        dtmGetBuildNo() +
        StringTable.goq(-1823300514) +
        dtmGetBuildNo() +
        StringTable.goq(-1823299837) +
        dtmGetBuildNo() +
        StringTable.goq(-1823299914) +
        dtmGetBuildNo() +
        StringTable.goq(-1823299522) +
        dtmGetBuildNo() +
        StringTable.goq(-1823298562) +
        dtmGetBuildNo() +
        StringTable.goq(-1823298896) +
        dtmGetBuildNo() +
        StringTable.goq(-1823298445) +
        StringTable.goq(-1823298556);
    }


    /// <summary>
    /// Builds the date parameters from the current clock. dtsFaktorTaTarikh is today at midnight,
    /// dtsTodayDay is today at 23:59:59, and dtsToday is the first of the current month. intMonth
    /// and intYear name the previous month: in January they become 12 and the previous year, and in
    /// March they become 2 and the same year. The agreed price comes from the last returned row,
    /// and it stays 0.0 when the id is empty, the query fails or no rows come back.
    /// </summary>
    private void lngFindForJense(string strKrdx, string strTaminKonandehId, out double dblGheymatMovafagh)
    {
        DataTable dtbTemp;

        int intMonth, intYear;

        DateTime dtsFaktorTaTarikh;
        DateTime dtsToday;
        DateTime dtsTodayDay;

        string strTuple = string.Empty;

        dblGheymatMovafagh = 0.0;

        intMonth = 0;
        intYear = 0;

        dtsTodayDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        dtsFaktorTaTarikh = dtsTodayDay;
        dtsTodayDay = dtsTodayDay.AddDays(1.0);
        dtsTodayDay = dtsTodayDay.AddSeconds(-1.0);

        dtsToday = new DateTime(dtsTodayDay.Year, dtsTodayDay.Month, 1);

        if (dtsTodayDay.Month == 1)
        {
            intYear = dtsTodayDay.Year - 1;
            intMonth = 12;
        }
        else
        {
            intYear = dtsTodayDay.Year;
            intMonth = dtsTodayDay.Month - 1;
        }

        // An empty id is logged and returns 0.0, so the caller sees any nonzero sheet price as a
        // difference.
        if (strTaminKonandehId.Equals(string.Empty))
        {
            mstrLog = mstrLog + StringTable.goq(-1823298354) + strKrdx + StringTable.goq(-1823298371);

            dblGheymatMovafagh = 0.0;
            return;
        }


        strTuple = dtmGenerateSQL();

        mobjComp.ofu(strTuple);

        mobjComp.ofu(StringTable.goq(-1823362975), dtsToday);
        mobjComp.ofu(StringTable.goq(-1823362992), dtsTodayDay);

        mobjComp.ofu(StringTable.goq(-1823297678), dtsFaktorTaTarikh);
        mobjComp.ofu(StringTable.goq(-1823297693), intMonth);
        mobjComp.ofu(StringTable.goq(-1823297683), intYear);
        mobjComp.ofu(StringTable.goq(-1823345564), strTaminKonandehId);
        mobjComp.ofu(StringTable.goq(-1823402777), strKrdx);

        dtbTemp = null;

        // Only a positive return counts as failure here, unlike lngFetchProv, which treats any
        // nonzero return as failure.
        if (mobjComp.ofu(StringTable.goq(-1823297697), ref dtbTemp) > 0)
        {
            dblGheymatMovafagh = 0.0;
            return;
        }

        if (!((dtbTemp == null)))
        {
            foreach (DataRow drwTemp in dtbTemp.Rows)
            {
                string strKala_Code;
                strKala_Code = ValueConverter.yqk(drwTemp[StringTable.goq(-1823446302)]);

                dblGheymatMovafagh = ValueConverter.yql(drwTemp[StringTable.goq(-1823297713)]);
            }
            dtbTemp = null;
        }
    }

    /// <summary>
    /// Runs on the background thread started by Import. Each row first reports progress. For
    /// example, row 25 of 200 gives 12.5, which Convert.ToInt32 rounds to 12. A row whose fields
    /// can't be read ends the whole loop and reports failure. A row with an empty code is skipped
    /// without a note. A code that the lookup can't find is logged. Any other row goes to
    /// EvtImportFromExcelToTable.
    /// </summary>
    private void mthdImportProcessTable()
    {
        string strKrdx;
        string strKalaId;
        double dblPortSanatToman;

        double dblDB;
        double dblSanatiPercent;

        double dblTotalRows = mdblImportAllRows;
        dblDB = 0.0;
        dblSanatiPercent = 0.0;

        foreach (DataRow drwTemp in mdatData.Rows)
        {
            dblDB = dblDB + 1.0;

            try
            {
                dblSanatiPercent = (dblDB / dblTotalRows) * 100;
            }
            catch (Exception)
            {
                dblSanatiPercent = 1;
            }

            EvtShowProgressBar(Convert.ToInt32(dblSanatiPercent));

            strKrdx = string.Empty;
            strKalaId = string.Empty;
            dblPortSanatToman = 0.0;

            try
            {
                strKrdx = ValueConverter.yqk(drwTemp[0]);
                strKalaId = ValueConverter.yqk(drwTemp[1]);
                dblPortSanatToman = ValueConverter.yql(drwTemp[2]);

                strKrdx = strKrdx.Trim();
                strKalaId = strKalaId.Trim();
            }
            catch (Exception ex)
            {
                mstrLog = mstrLog + StringTable.goq(-1823297732) + strKrdx + StringTable.goq(-1823303155) + ex.Message + StringTable.goq(-1823355094);

                // The worker can't touch controls directly, so the failure handler is marshalled
                // to the UI thread.
                if (this.InvokeRequired)
                {

                    this.Invoke(new UiAction(InvokeImportFailed));
                }
                return;
            }

            if (!strKrdx.Equals(string.Empty))
            {
                string strKrdxId = string.Empty;

                if (!lngFetchProv(strKrdx, out strKrdxId))
                {
                    mstrLog = mstrLog + StringTable.goq(-1823297732) + strKrdx + StringTable.goq(-1823297770);
                }
                else
                {
                    // The looked-up id goes in as the first argument, and the sheet's column 1
                    // value goes in as the second.
                    EvtImportFromExcelToTable(strKrdxId, strKalaId, dblPortSanatToman);
                }
            }
        }

        // An empty log is replaced with a fixed text, so the log viewer never opens blank after a
        // run.
        if (mstrLog.Trim().Equals(string.Empty))
        {
            mstrLog = StringTable.goq(-1823301747);
        }

        // The flag is cleared before the success handler is invoked, so the form can close once
        // the UI has been reset.
        mblnIsImportRunning = false;

        if (this.InvokeRequired)
        {

            this.Invoke(new UiAction(InvokeImportSuccess));
        }
    }

    private string strLogTime()
    {
        return StringTable.goq(-1823297538) + System.DateTime.Now.ToString(StringTable.goq(-1823297560));
    }


    /// <summary>
    /// Reads the name, converted quantity and last number for the item. It then fetches the agreed
    /// price and computes the difference as sheet price minus agreed price. An equal price is
    /// logged and skipped. A record is inserted only when FetchLastNameByCode returns the same
    /// default text that strFactorNo starts with. For example, a price of 120 against an agreed 100
    /// gives a difference of 20. With a quantity of 3, the stored amount is 3 × |20| = 60.
    /// </summary>
    private void EvtImportFromExcelToTable(string strKrdx, string strTaminKonandehId, double dblPortSanatToman)
    {
        CommandBuilder objMyImport;

        double dblHadeadeghGheymat;
        double dblGheymatTaghirat;
        double dblFederighGheymat;

        string strBillNo;
        string strFactorDate;
        string strFactorNo;
        double dblPortAfterDiscount;
        string strLogTimeVar;

        string strTemp = string.Empty;
        strBillNo = string.Empty;
        strFactorDate = string.Empty;
        strFactorNo = StringTable.goq(-1823344838);
        dblPortAfterDiscount = 0.0;

        mstrUserCode = strTaminKonandehId;

        strFactorDate = mobjStock.FetchNameByCode(strKrdx);
        dblPortAfterDiscount = mobjStock.ConvertQuantity(strKrdx, strFactorDate, AppSettings.crv, 1.0);
        strFactorNo = mobjStock.FetchLastNameByCode(strKrdx);

        strLogTimeVar = strLogTime();
        DateTime dtsStrDate = System.DateTime.Now;

        dblHadeadeghGheymat = 0.0;

        lngFindForJense(strKrdx, strTaminKonandehId, out dblHadeadeghGheymat);

        dblGheymatTaghirat = dblPortSanatToman;
        dblFederighGheymat = dblGheymatTaghirat - dblHadeadeghGheymat;

        if (dblPortSanatToman == dblHadeadeghGheymat)
        {
            mstrLog = mstrLog + StringTable.goq(-1823298354) + strKrdx + StringTable.goq(-1823297573);
            return;
        }

        if (strFactorNo.Equals(StringTable.goq(-1823344838)) && dblPortSanatToman != dblHadeadeghGheymat)
        {
            // The bill number joins the key, the current tick count, the id and a
            // ValueConverter.ypt value with a fixed separator, which keeps repeated runs on the
            // same row distinct.
            strBillNo = strKrdx + StringTable.goq(-1823345371) + System.DateTime.Now.Ticks.ToString() + StringTable.goq(-1823345371) + strTaminKonandehId + StringTable.goq(-1823345371) + ValueConverter.ypt();
            objMyImport = new CommandBuilder();
            objMyImport.vum(CommandBuilder.BuilderMode.Insert, StringTable.goq(-1823297623));

            objMyImport.vun(StringTable.goq(-1823374217), strBillNo);
            objMyImport.vun(StringTable.goq(-1823297662), strLogTimeVar);
            objMyImport.vun(StringTable.goq(-1823373840), dtsStrDate);
            objMyImport.vun(StringTable.goq(-1823382102), strKrdx);
            objMyImport.vun(StringTable.goq(-1823419473), strTaminKonandehId);
            objMyImport.vun(StringTable.goq(-1823382004), strFactorDate);
            objMyImport.vun(StringTable.goq(-1823297713), dblHadeadeghGheymat);
            objMyImport.vun(StringTable.goq(-1823297652), dblGheymatTaghirat);
            objMyImport.vun(StringTable.goq(-1823297921), dblFederighGheymat);
            objMyImport.vun(StringTable.goq(-1823381847), dblPortAfterDiscount);
            objMyImport.vun(StringTable.goq(-1823297940), (dblPortAfterDiscount * Math.Abs(dblFederighGheymat)));

            objMyImport.vun(StringTable.goq(-1823345149), mstrDatabase);
            objMyImport.vun(StringTable.goq(-1823297960), ValueConverter.ypt());
            objMyImport.vun(StringTable.goq(-1823373877), AppContext.vur);
            objMyImport.vun(StringTable.goq(-1823342991), DateTime.Now);
            objMyImport.vun();

            // A zero difference never reaches here because of the earlier return, so every
            // inserted record also gets its pending entry.
            if (dblFederighGheymat > 0)
            {
                mobjStock.AppendPendingEntry(strKrdx, strTaminKonandehId, strFactorDate, dblFederighGheymat, strFactorNo, ref objMyImport);
            }
            else if (dblFederighGheymat < 0)
            {
                mobjStock.AppendPendingEntry(strKrdx, strTaminKonandehId, strFactorDate, dblFederighGheymat, strFactorNo, ref objMyImport);
            }
            // Executes the built command. A nonzero result logs the returned message for this key,
            // and the row is otherwise treated as done.
            int intTemp = objMyImport.vum(out strTemp);
            objMyImport = null;
            if (intTemp != 0)
            {
                mstrLog = mstrLog + StringTable.goq(-1823298354) + strKrdx + StringTable.goq(-1823297973) + strTemp + StringTable.goq(-1823298011);
            }
        }
    }

    /// <summary>
    /// When called from the worker, it re-invokes itself on the UI thread through Invoke, which
    /// blocks the worker until the bar has been updated and repainted.
    /// </summary>
    private void EvtShowProgressBar(int intValue)
    {
        if (prbPosition.InvokeRequired)
        {
            ProgressCallback myDelegates = new ProgressCallback(EvtShowProgressBar);
            this.Invoke(myDelegates, new object[] {
						intValue});
            return;
        }

        prbPosition.Position = intValue;
        this.Refresh();
    }

    /// <summary>
    /// Restores the idle state of the controls, including the original import caption that Import
    /// tests for its stop path. It shows the log button and closes the connection. Close errors are
    /// ignored, including a connection that is already cleared.
    /// </summary>
    private void EvtImportSuccess()
    {
        btnImport.Enabled = true;
        btnCancel.Enabled = true;
        btnOpenFile.Enabled = true;
        sbtProcessIcon.Visible = true;
        btnImport.Text = StringTable.goq(-1823376507);
        prbPosition.Position = 0;
        chkHasHeader.Enabled = true;
        cmbTab.Enabled = true;

        try
        {
            mdbConnection.Close();
            mdbConnection = null;
        }
        catch (Exception)
        {
        }

        MessageBox.Show(this, StringTable.goq(-1823442040), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }


    /// <summary>
    /// Matches EvtImportSuccess but also clears the running flag, because it is reached from
    /// validation failures on the UI thread as well as from the worker.
    /// </summary>
    private void EvtImportFailed()
    {
        btnImport.Enabled = true;
        btnCancel.Enabled = true;
        btnOpenFile.Enabled = true;
        sbtProcessIcon.Visible = true;
        btnImport.Text = StringTable.goq(-1823376507);
        prbPosition.Position = 0;
        chkHasHeader.Enabled = true;
        cmbTab.Enabled = true;
        mblnIsImportRunning = false;

        try
        {
            mdbConnection.Close();
            mdbConnection = null;
        }
        catch (Exception)
        {
        }

        MessageBox.Show(this, StringTable.goq(-1823302052), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void InvokeImportFailed()
    {
        EvtImportFailed();
    }

    private void InvokeImportSuccess()
    {
        EvtImportSuccess();
    }


    #endregion

    #region Events

    private void btnImport_Click(object sender, EventArgs e)
    {
        Import();
    }

    /// <summary>
    /// Blocks closing while a run is active. The flag is cleared only by the stop path, the end of
    /// the worker loop or EvtImportFailed.
    /// </summary>
    private void DatabaseImportForm_FormClose(object sender, FormClosingEventArgs e)
    {
        if (mblnIsImportRunning)
        {
            e.Cancel = true;
        }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Wired to the log button, which becomes visible after a run, and shows the accumulated
    /// mstrLog.
    /// </summary>
    private void btnHelp_Click(object sender, EventArgs e)
    {
        MessageForm frmMessage = new MessageForm(StringTable.goq(-1823301923), mstrLog);
        frmMessage.ShowDialog();
    }

    private void DatabaseImportForm_Load(object sender, EventArgs e)
    {
        InitCaptions();
    }

    private void sbtExplanation_Click(object sender, EventArgs e)
    {
        // Passes a path built from the application start folder and a fixed fragment to
        // ValueConverter.yqu.
        ValueConverter.yqu(Application.StartupPath + StringTable.goq(-1823298029));
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the controls and wires their events. The process icon button is routed to
    /// btnHelp_Click, and the form's closing and load events go to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseImportForm));
        this.txtPath = new TextEdit();
        this.lblPath = new LabelControl();
        this.openFileDlgMain = new OpenFileDialog();
        this.cmbTab = new ComboBoxEdit();
        this.lblTab = new LabelControl();
        this.chkHasHeader = new CheckEdit();
        this.lblHasHeader = new LabelControl();
        this.prbPosition = new ProgressBarControl();
        this.lblInformation = new LabelControl();
        this.lblTitle = new LabelControl();
        this.lblExplanation = new LabelControl();
        this.lblWarning = new LabelControl();
        this.sbtExplanation = new SimpleButton();
        this.sbtProcessIcon = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.btnImport = new SimpleButton();
        this.btnOpenFile = new SimpleButton();
        ((ISupportInitialize)(this.txtPath.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbTab.Properties)).BeginInit();
        ((ISupportInitialize)(this.chkHasHeader.Properties)).BeginInit();
        ((ISupportInitialize)(this.prbPosition.Properties)).BeginInit();
        this.SuspendLayout();

        this.txtPath.Location = new Point(99, 260);
        this.txtPath.Name = StringTable.goq(-1823400805);
        this.txtPath.Properties.ReadOnly = true;
        this.txtPath.Size = new Size(244, 20);
        this.txtPath.TabIndex = 9;

        this.lblPath.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblPath.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPath.Location = new Point(11, 263);
        this.lblPath.Name = StringTable.goq(-1823350467);
        this.lblPath.Size = new Size(85, 13);
        this.lblPath.TabIndex = 21;
        this.lblPath.Text = StringTable.goq(-1823400821);

        this.cmbTab.Location = new Point(99, 286);
        this.cmbTab.Name = StringTable.goq(-1823309514);
        this.cmbTab.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbTab.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.cmbTab.Size = new Size(156, 20);
        this.cmbTab.TabIndex = 22;

        this.lblTab.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTab.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTab.Location = new Point(11, 289);
        this.lblTab.Name = StringTable.goq(-1823356417);
        this.lblTab.Size = new Size(85, 13);
        this.lblTab.TabIndex = 23;
        this.lblTab.Text = StringTable.goq(-1823309508);

        this.chkHasHeader.Location = new Point(97, 312);
        this.chkHasHeader.Name = StringTable.goq(-1823309550);
        this.chkHasHeader.Properties.Caption = string.Empty;
        this.chkHasHeader.Size = new Size(56, 19);
        this.chkHasHeader.TabIndex = 24;

        this.lblHasHeader.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblHasHeader.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblHasHeader.Location = new Point(11, 315);
        this.lblHasHeader.Name = StringTable.goq(-1823356481);
        this.lblHasHeader.Size = new Size(85, 13);
        this.lblHasHeader.TabIndex = 25;
        this.lblHasHeader.Text = StringTable.goq(-1823309539);

        this.prbPosition.Location = new Point(46, 347);
        this.prbPosition.Name = StringTable.goq(-1823216945);
        this.prbPosition.Size = new Size(381, 18);
        this.prbPosition.TabIndex = 28;

        this.lblInformation.Appearance.Font = new Font(StringTable.goq(-1823356587), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblInformation.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lblInformation.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lblInformation.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        this.lblInformation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblInformation.Location = new Point(12, 34);
        this.lblInformation.Name = StringTable.goq(-1823361980);
        this.lblInformation.Size = new Size(453, 142);
        this.lblInformation.TabIndex = 35;
        this.lblInformation.Text = StringTable.goq(-1823230634);

        this.lblTitle.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTitle.Location = new Point(12, 9);
        this.lblTitle.Name = StringTable.goq(-1823356537);
        this.lblTitle.Size = new Size(226, 19);
        this.lblTitle.TabIndex = 34;
        this.lblTitle.Text = StringTable.goq(-1823297805);

        this.lblExplanation.Appearance.Font = new Font(StringTable.goq(-1823356587), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblExplanation.Appearance.ForeColor = Color.Red;
        this.lblExplanation.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        this.lblExplanation.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lblExplanation.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        this.lblExplanation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblExplanation.Location = new Point(12, 194);
        this.lblExplanation.Name = StringTable.goq(-1823277890);
        this.lblExplanation.Size = new Size(453, 31);
        this.lblExplanation.TabIndex = 37;
        this.lblExplanation.Text = StringTable.goq(-1823273650);
        this.lblExplanation.Visible = false;

        this.lblWarning.Appearance.Font = new Font(StringTable.goq(-1823356587), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblWarning.Appearance.ForeColor = Color.Red;
        this.lblWarning.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblWarning.Appearance.TextOptions.VAlignment = VertAlignment.Top;
        this.lblWarning.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        this.lblWarning.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblWarning.Location = new Point(12, 182);
        this.lblWarning.Name = StringTable.goq(-1823350657);
        this.lblWarning.Size = new Size(453, 41);
        this.lblWarning.TabIndex = 40;
        this.lblWarning.Text = StringTable.goq(-1823295410);

        this.sbtExplanation.Appearance.Font = new Font(StringTable.goq(-1823356587), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.sbtExplanation.Appearance.Options.UseFont = true;
        this.sbtExplanation.Image = (Image)ButtonImages.sko();
        this.sbtExplanation.Location = new Point(12, 433);
        this.sbtExplanation.Name = StringTable.goq(-1823309321);
        this.sbtExplanation.Size = new Size(127, 25);
        this.sbtExplanation.TabIndex = 36;
        this.sbtExplanation.Text = StringTable.goq(-1823309337);
        this.sbtExplanation.Click += new EventHandler(this.sbtExplanation_Click);

        this.sbtProcessIcon.Image = (Image)ButtonImages.sko();
        this.sbtProcessIcon.Location = new Point(246, 433);
        this.sbtProcessIcon.Name = StringTable.goq(-1823448997);
        this.sbtProcessIcon.Size = new Size(127, 25);
        this.sbtProcessIcon.TabIndex = 30;
        this.sbtProcessIcon.Text = StringTable.goq(-1823449019);
        this.sbtProcessIcon.Visible = false;
        this.sbtProcessIcon.Click += new EventHandler(this.btnHelp_Click);

        this.btnCancel.Image = (Image)ButtonImages.snf();
        this.btnCancel.Location = new Point(379, 433);
        this.btnCancel.Name = StringTable.goq(-1823349533);
        this.btnCancel.Size = new Size(84, 25);
        this.btnCancel.TabIndex = 29;
        this.btnCancel.Text = StringTable.goq(-1823357449);
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

        this.btnImport.Appearance.Font = new Font(StringTable.goq(-1823356587), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.btnImport.Appearance.Options.UseFont = true;
        this.btnImport.Image = (Image)ButtonImages.smr();
        this.btnImport.Location = new Point(189, 383);
        this.btnImport.Name = StringTable.goq(-1823363707);
        this.btnImport.Size = new Size(95, 32);
        this.btnImport.TabIndex = 26;
        this.btnImport.Text = StringTable.goq(-1823376507);
        this.btnImport.Click += new EventHandler(this.btnImport_Click);

        this.btnOpenFile.Image = (Image)ButtonImages.sjq();
        this.btnOpenFile.Location = new Point(349, 258);
        this.btnOpenFile.Name = StringTable.goq(-1823230674);
        this.btnOpenFile.Size = new Size(78, 24);
        this.btnOpenFile.TabIndex = 10;
        this.btnOpenFile.Text = StringTable.goq(-1823242520);
        this.btnOpenFile.Click += new EventHandler(this.OpenFile);

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(477, 468);
        this.Controls.Add(this.lblWarning);
        this.Controls.Add(this.lblExplanation);
        this.Controls.Add(this.sbtExplanation);
        this.Controls.Add(this.lblInformation);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.sbtProcessIcon);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.prbPosition);
        this.Controls.Add(this.btnImport);
        this.Controls.Add(this.lblHasHeader);
        this.Controls.Add(this.chkHasHeader);
        this.Controls.Add(this.lblTab);
        this.Controls.Add(this.cmbTab);
        this.Controls.Add(this.lblPath);
        this.Controls.Add(this.btnOpenFile);
        this.Controls.Add(this.txtPath);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringTable.goq(-1823356680));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.goq(-1823297834);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.goq(-1823306628);
        this.FormClosing += new FormClosingEventHandler(this.DatabaseImportForm_FormClose);
        this.Load += new EventHandler(this.DatabaseImportForm_Load);
        ((ISupportInitialize)(this.txtPath.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbTab.Properties)).EndInit();
        ((ISupportInitialize)(this.chkHasHeader.Properties)).EndInit();
        ((ISupportInitialize)(this.prbPosition.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// UiAction wraps the parameterless UI handlers passed to Invoke. ProgressCallback lets
    /// EvtShowProgressBar marshal itself with its percentage argument.
    /// </summary>
    private delegate void UiAction();
    private delegate void ProgressCallback(int intValue);
}

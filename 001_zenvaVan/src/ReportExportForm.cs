/*
 * Builds a report export window that fills its filter controls on load, then writes the selected
 * report to a spreadsheet file. On Load, GetTime sets the date range to the current month, fills
 * the location checklist, the grouping choices and the report list, and may disable the save
 * button based on the user's role and license level. When a report is picked and an export button
 * is pressed, LoadReportData copies the date editors into dt1/dt2 and clears the shared DataSet
 * ds. For one report name it runs a query built from lookup fragments, the checked-location filter
 * and a date-grouping expression, and adds the result table. A parameter table built from settings
 * and the date range is then appended, and ds is passed to the exporter with a path under the
 * startup folder's report directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed class ReportExportForm : DevExpress.XtraEditors.XtraForm
{
    #region Fields

    /// <summary>
    /// Shared between LoadReportData, GetSpnlHuizong, LoadReportParams and the export handlers; it
    /// is cleared and refilled on every export, so each file gets only tables from that click.
    /// </summary>
    DataSet ds = new DataSet("ds");

    /// <summary>
    /// Created in the constructor with the main connection string; class_db runs the report query
    /// in GetSpnlHuizong.
    /// </summary>
    DataAccess class_db = null;
    AllocationEngine lk = null;
    PermissionChecker lc = null;
    ExcelExporter clas_exe = null;

    /// <summary>
    /// Query range; GetTime sets it to the current month, and SetTime overwrites it from
    /// deFrom/deTo before each query, so editor changes count only once SetTime runs.
    /// </summary>
    DateTime dt1;
    DateTime dt2;

    DatabaseClient mCommon = new DatabaseClient();

    /// <summary>
    /// Table that LoadData reads report names from; assigned here, before the Load event calls
    /// LoadData.
    /// </summary>
    private string pub_table_name = string.Empty;

    private IContainer mComponents;
    private SimpleButton simpleButton8;
    private SimpleButton btnSetupSaveToPath;
    private SimpleButton btnSaveTo;
    private GroupBox groupBox2;
    private LabelControl labelControl9;
    private ImageCollection imageCollection1;
    private ImageListBoxControl nbReport;
    private LabelControl labelControl2;
    private SpinEdit speSelectRecord;
    private DateEdit deTo;
    private DateEdit deFrom;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl1;
    private CheckedListBoxControl chklSelectTC;
    private LabelControl labelControl6;
    private CheckEdit chkIsByCashier;
    private ComboBoxEdit cboDateType;
    private LabelControl labelControl32;
    #endregion

    #region Override Methods

    public ReportExportForm()
    {
        InitializeComponent();     /// 初始化视图  

        class_db = new DataAccess(ConnectionSettings.MainConnectionString);
        lk = new AllocationEngine(ConnectionSettings.MainConnectionString);
        lc = new PermissionChecker();
        clas_exe = new ExcelExporter();
        pub_table_name = "transactiondata";
        // Opened once here; LoadData uses this connection when the Load event fires, which is
        // after construction.
        mCommon.OpenConnection();
    }

    /// <summary>
    /// mComponents owns imageCollection1, so disposing it releases the list images before the base
    /// form disposes the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && mComponents != null)
        {
            mComponents.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region 初始化
    private void LoadData()
    {
        DataTable dt = new DataTable("ebdb");
        // Only rows with VcFlag 0 and VcType 1 become list entries, each shown with image index 0,
        // the single image in imageCollection1.
        string str = "Select VcParaCode From " + pub_table_name + " Where VcFlag =0 And VcType =1 ;";
        dt = mCommon.QueryTable(str);
        foreach (DataRow dr in dt.Rows)
        {
            this.nbReport.Items.Add(ValueConverter.wmh(dr["VcParaCode"]), 0);
        }
        dt = null;
    }

    /// <summary>
    /// 初始化时间
    /// </summary>
    private void GetTime()
    {
        // dt1 is the first of the current month at midnight; dt2 starts there, moves one month
        // ahead and back one millisecond, landing on the last instant of the month's final day
        // whatever its length.
        dt1 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dt2 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dt2 = dt2.AddMonths(1).AddMilliseconds(-1);
        deFrom.EditValue = dt1;
        deTo.EditValue = dt2;

        lk.msv(chklSelectTC);

        // Clearing first keeps repeated calls from duplicating entries; the default "按日期" matches
        // a text GetClass2Sql checks, grouping on 8 characters.
        cboDateType.Properties.Items.Clear();
        cboDateType.Properties.Items.Add("按年月");
        cboDateType.Properties.Items.Add("按年");
        cboDateType.Properties.Items.Add("按日期");
        cboDateType.EditValue = "按日期";

        LoadData();
        // Both checks only disable and neither re-enables, so the button stays off if either
        // condition holds.
        if (!AppSettings.IsAdministrator)
        {
            this.btnSaveTo.Enabled = false;
        }

        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.Trial)
        {
            this.btnSaveTo.Enabled = false;
        }
    }

    private void SetTime()
    {
        dt1 = deFrom.DateTime;
        dt2 = deTo.DateTime;
    }
    #endregion

    #region 得到Sql
    /// <summary>
    /// 返回 Sql 明细
    /// </summary>
    /// <returns></returns>
    private string GetSql()
    {
        // Joins fixed fragments with the location filter inserted four times and the grouping
        // expression twice; each insertion re-reads the controls, so all copies match only because
        // nothing edits them during the build.
        string Sql = string.Empty;

        Sql = StringLookup.alk(-374390111);
        Sql += StringLookup.alk(-374390255);
        Sql += StringLookup.alk(-374390303);
        Sql = Sql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        Sql += GetClass2Sql();
        Sql += StringLookup.alk(-374390584);
        Sql += StringLookup.alk(-374571448);
        Sql += StringLookup.alk(-374390779);
        Sql = Sql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        Sql += GetClass2Sql();
        Sql += StringLookup.alk(-374374566);
        Sql += StringLookup.alk(-374374763);
        Sql += StringLookup.alk(-374374657);
        Sql += StringLookup.alk(-374571448);
        Sql += StringLookup.alk(-374374699);
        Sql += StringLookup.alk(-374375003);
        Sql = Sql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        Sql += StringLookup.alk(-374390584);
        Sql += StringLookup.alk(-374571448);
        Sql += StringLookup.alk(-374375281);
        Sql = Sql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        Sql += StringLookup.alk(-374374566);
        Sql += StringLookup.alk(-374375472);
        Sql += StringLookup.alk(-374374657);
        Sql += StringLookup.alk(-374375622);
        Sql += StringLookup.alk(-374374657);
        Sql += StringLookup.alk(-374375676);
        // speSelectRecord is bounded 3 to 100 with an F0 mask; its decimal Value is appended as
        // text, so the default 10 adds "10".
        Sql = Sql + StringLookup.alk(-374600542) + speSelectRecord.Value.ToString() + StringLookup.alk(-374584771);

        return Sql;
    }

    /// <summary>
    /// Shorter query used when chkIsByCashier is unchecked; it inserts the location filter and the
    /// grouping expression twice each.
    /// </summary>
    private string GetSql_One()
    {
        string strSql = string.Empty;
        strSql = StringLookup.alk(-374375573);
        strSql += StringLookup.alk(-374390303);
        strSql = strSql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        strSql += GetClass2Sql();
        strSql += StringLookup.alk(-374390584);
        strSql += StringLookup.alk(-374571448);
        strSql += StringLookup.alk(-374390779);
        strSql = strSql + StringLookup.alk(-374390556) + GetSql_By_Condition() + StringLookup.alk(-374512691);
        strSql += GetClass2Sql();
        strSql += StringLookup.alk(-374374566);
        strSql += StringLookup.alk(-374375698);
        strSql += StringLookup.alk(-374374657);
        strSql += StringLookup.alk(-374375676);
        strSql = strSql + StringLookup.alk(-374600542) + speSelectRecord.Value.ToString() + StringLookup.alk(-374584771);

        return strSql;
    }

    #region 设置条件
    /// <summary>
    /// 设置条件
    /// </summary>
    /// <returns></returns>
    private string GetSql_By_Condition()
    {
        #region 循环加载到List
        // Example: checked values A and O'B give " AND vcPosCode IN ('A','O''B')", with quotes
        // doubled and the trailing comma cut by Substring; with nothing checked the result is
        // empty and no location filter applies.
        bool bolTemp = false;
        string strTemp = string.Empty;
        for (int i = 0; i < this.chklSelectTC.Items.Count; i++)
        {
            if (this.chklSelectTC.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
            {
                strTemp = strTemp + "'" + this.chklSelectTC.Items[i].Value.ToString().Replace("'", "''") + "',";
                bolTemp = true;
            }
        }
        if (bolTemp)
        {
            strTemp = " AND vcPosCode IN (" + strTemp.Substring(0, strTemp.Length - 1) + ")";
        }
        else
        {
            strTemp = "";
        }
        #endregion

        return strTemp;
    }
    #endregion

    #region 得到分析依据
    private string GetClass2Sql()
    {
        string SqlTemp = string.Empty;
        // Keeps the first 4, 6 or 8 characters of vcWorkDate for year, year-month or date
        // grouping; any other text returns empty, though the editor allows only the listed items.
        if (cboDateType.Text.Equals("按年"))
        {
            SqlTemp += "SUBSTRING(vcWorkDate,1,4)";
        }
        else if (cboDateType.Text.Equals("按年月"))
        {
            SqlTemp += "SUBSTRING(vcWorkDate,1,6)";
        }
        else if (cboDateType.Text.Equals("按日期"))
        {
            SqlTemp += "SUBSTRING(vcWorkDate,1,8)";
        }
        return SqlTemp;
    }
    #endregion
    #endregion

    #region 
    /// <summary>
    ///  汇总表的数据
    /// </summary>
    private void GetSpnlHuizong(string sql)
    {
        // The SQL is set first, then pvcWorkdate1/pvcWorkdate2 are bound to dt1/dt2, and only then
        // is table2 filled through the ref call, so SetTime must already have run.
        DataTable table2;
        string str = string.Empty;
        str = sql;
        class_db.uf(str);
        class_db.uf("pvcWorkdate1", dt1);
        class_db.uf("pvcWorkdate2", dt2);
        table2 = null;
        int count = class_db.uf(StringLookup.alk(-374410342), ref table2);
        // A positive count returns before the table is added; only zero or less leaves table2 in
        // ds.
        if (count > 0)
        {
            return;
        }
        ds.Tables.Add(table2);
    }

    /// <summary>
    /// Pairs lookup keys with values from settings, plus a "words" entry giving the range as
    /// yyyy-MM-dd text; the table is added to ds whether or not a data table was loaded.
    /// </summary>
    private void LoadReportParams()
    {
        DataTable dt = null;
        ReportBuilder builder = new ReportBuilder();
        string SqlTemp = "点击查询时间范围为：" + dt1.ToString("yyyy-MM-dd") + "至" + dt2.ToString("yyyy-MM-dd");
        builder.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        builder.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        builder.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        builder.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        builder.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        builder.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        builder.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        builder.alx("words", SqlTemp);
        dt = builder.vpc();
        ds.Tables.Add(dt);
    }

    private void LoadReportData()
    {
        // With no report selected nothing is loaded; the export handlers check this too.
        if (this.nbReport.SelectedIndex == -1)
        {
            return;
        }

        this.SetTime();
        // Both GetSpnlHuizong and LoadReportParams add tables, so without this clear a second
        // export would stack tables from the previous one.
        ds.Tables.Clear();
        string str = this.nbReport.SelectedItem.ToString();
        // Only the report whose name matches this lookup value gets a data query; any other report
        // exports only the parameter table.
        if (str == StringLookup.alk(-374375721))
        {
            // chkIsByCashier starts checked, so by default the longer GetSql query runs.
            if (!chkIsByCashier.Checked)
            {
                this.GetSpnlHuizong(GetSql_One());
            }
            else
            {
                this.GetSpnlHuizong(GetSql());
            }
        }
        this.LoadReportParams();
    }
    #endregion

    #region 事件
    /// <summary>
    /// Runs after the constructor has built the controls and opened the connection, which GetTime
    /// and LoadData rely on.
    /// </summary>
    private void ReportExportForm_Load(object sender, System.EventArgs e)
    {
        GetTime();
    }

    /// <summary>
    /// Differs from simpleButton3_Click only in the exporter method called; both rebuild ds before
    /// exporting.
    /// </summary>
    private void btnSaveTo_Click(object sender, System.EventArgs e)
    {
        if (this.nbReport.SelectedIndex == -1)
        {
            return;
        }

        string str = this.nbReport.SelectedItem.ToString();
        this.LoadReportData();
        // Path example: report X with a FileExtension of ".xls" becomes the startup folder plus
        // \report\X.xls.
        ExcelExporter.eem(Application.StartupPath + @"\report\" + str + AppSettings.FileExtension, this.ds);
    }

    /// <summary>
    /// 导出
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void simpleButton3_Click(object sender, System.EventArgs e)
    {
        if (this.nbReport.SelectedIndex == -1)
        {
            return;
        }

        string str = this.nbReport.SelectedItem.ToString();
        this.LoadReportData();
        ExcelExporter.eek(Application.StartupPath + @"\report\" + str + AppSettings.FileExtension, this.ds);
    }

    /// <summary>
    /// Closes the form; Dispose then releases mComponents.
    /// </summary>
    private void btnReturn_Click(object sender, System.EventArgs e)
    {
        base.Close();
    }

    #endregion

    #region 视图
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.mComponents = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportExportForm));
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.chkIsByCashier = new DevExpress.XtraEditors.CheckEdit();
        this.cboDateType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.chklSelectTC = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.speSelectRecord = new DevExpress.XtraEditors.SpinEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.deTo = new DevExpress.XtraEditors.DateEdit();
        this.deFrom = new DevExpress.XtraEditors.DateEdit();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.mComponents);
        this.nbReport = new DevExpress.XtraEditors.ImageListBoxControl();
        this.btnSetupSaveToPath = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
        this.btnSaveTo = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsByCashier.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDateType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chklSelectTC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.speSelectRecord.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nbReport)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.chkIsByCashier);
        this.groupBox2.Controls.Add(this.cboDateType);
        this.groupBox2.Controls.Add(this.labelControl32);
        this.groupBox2.Controls.Add(this.labelControl6);
        this.groupBox2.Controls.Add(this.labelControl4);
        this.groupBox2.Controls.Add(this.labelControl5);
        this.groupBox2.Controls.Add(this.labelControl1);
        this.groupBox2.Controls.Add(this.chklSelectTC);
        this.groupBox2.Controls.Add(this.speSelectRecord);
        this.groupBox2.Controls.Add(this.labelControl2);
        this.groupBox2.Controls.Add(this.deTo);
        this.groupBox2.Controls.Add(this.deFrom);
        this.groupBox2.Location = new System.Drawing.Point(12, 13);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(435, 313);
        this.groupBox2.TabIndex = 0;
        this.groupBox2.TabStop = false;
        // 
        // labelControl6
        // 
        this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl6.Location = new System.Drawing.Point(143, 233);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(70, 13);
        this.labelControl6.TabIndex = 130;
        this.labelControl6.Text = "按收银人统计：";
        // 
        // chkIsByCashier
        // 
        this.chkIsByCashier.EditValue = true;
        this.chkIsByCashier.Location = new System.Drawing.Point(219, 257);
        this.chkIsByCashier.Name = "chkIsByCashier";
        this.chkIsByCashier.Properties.Caption = "不按厂商";
        this.chkIsByCashier.Size = new System.Drawing.Size(192, 19);
        this.chkIsByCashier.TabIndex = 136;
        // 
        // cboDateType
        // 
        this.cboDateType.Location = new System.Drawing.Point(80, 256);
        this.cboDateType.Name = "cboDateType";
        this.cboDateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboDateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboDateType.Size = new System.Drawing.Size(123, 20);
        this.cboDateType.TabIndex = 135;
        // 
        // labelControl32
        // 
        this.labelControl32.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl32.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl32.Location = new System.Drawing.Point(7, 259);
        this.labelControl32.Name = "labelControl32";
        this.labelControl32.Size = new System.Drawing.Size(70, 13);
        this.labelControl32.TabIndex = 134;
        this.labelControl32.Text = "以时间分割：";
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(7, 50);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(70, 13);
        this.labelControl4.TabIndex = 129;
        this.labelControl4.Text = "选择地点：";
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(221, 27);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(34, 13);
        this.labelControl5.TabIndex = 73;
        this.labelControl5.Text = "至";
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(7, 27);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(70, 13);
        this.labelControl1.TabIndex = 72;
        this.labelControl1.Text = "日期选择：";
        // 
        // chklSelectTC
        // 
        this.chklSelectTC.Location = new System.Drawing.Point(80, 50);
        this.chklSelectTC.Name = "chklSelectTC";
        this.chklSelectTC.Size = new System.Drawing.Size(195, 174);
        this.chklSelectTC.TabIndex = 2;
        // 
        // speSelectRecord
        // 
        this.speSelectRecord.EditValue = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.speSelectRecord.Location = new System.Drawing.Point(80, 230);
        this.speSelectRecord.Name = "speSelectRecord";
        this.speSelectRecord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.speSelectRecord.Properties.DisplayFormat.FormatString = "F0";
        this.speSelectRecord.Properties.Mask.EditMask = "F0";
        this.speSelectRecord.Properties.MaxLength = 3;
        this.speSelectRecord.Properties.MaxValue = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.speSelectRecord.Properties.MinValue = new decimal(new int[] {
        3,
        0,
        0,
        0});
        this.speSelectRecord.Size = new System.Drawing.Size(57, 20);
        this.speSelectRecord.TabIndex = 3;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(7, 233);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(70, 13);
        this.labelControl2.TabIndex = 74;
        this.labelControl2.Text = "生成天数值：";
        // 
        // deTo
        // 
        this.deTo.EditValue = null;
        this.deTo.Location = new System.Drawing.Point(271, 24);
        this.deTo.Name = "deTo";
        this.deTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deTo.Properties.ValidateOnEnterKey = true;
        this.deTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deTo.Size = new System.Drawing.Size(123, 20);
        this.deTo.TabIndex = 1;
        // 
        // deFrom
        // 
        this.deFrom.EditValue = null;
        this.deFrom.Location = new System.Drawing.Point(80, 24);
        this.deFrom.Name = "deFrom";
        this.deFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deFrom.Properties.ValidateOnEnterKey = true;
        this.deFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deFrom.Size = new System.Drawing.Size(123, 20);
        this.deFrom.TabIndex = 0;
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl9.Location = new System.Drawing.Point(452, 23);
        this.labelControl9.Name = "labelControl9";
        this.labelControl9.Size = new System.Drawing.Size(84, 13);
        this.labelControl9.TabIndex = 110;
        this.labelControl9.Text = "报表列表：";
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "bravaDorOrd.ico");
        // 
        // nbReport
        // 
        this.nbReport.ImageList = this.imageCollection1;
        this.nbReport.Location = new System.Drawing.Point(453, 42);
        this.nbReport.Name = "nbReport";
        this.nbReport.Size = new System.Drawing.Size(225, 283);
        this.nbReport.TabIndex = 113;
        // 
        // btnSetupSaveToPath
        // 
        this.btnSetupSaveToPath.Image = ImageResources.GetImage120();
        this.btnSetupSaveToPath.Location = new System.Drawing.Point(696, 23);
        this.btnSetupSaveToPath.Name = "btnSetupSaveToPath";
        this.btnSetupSaveToPath.Size = new System.Drawing.Size(84, 24);
        this.btnSetupSaveToPath.TabIndex = 4;
        this.btnSetupSaveToPath.Text = "导出...";
        this.btnSetupSaveToPath.Click += new System.EventHandler(this.simpleButton3_Click);
        // 
        // simpleButton8
        // 
        this.simpleButton8.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton8.Image")));
        this.simpleButton8.Location = new System.Drawing.Point(696, 301);
        this.simpleButton8.Name = "simpleButton8";
        this.simpleButton8.Size = new System.Drawing.Size(84, 24);
        this.simpleButton8.TabIndex = 1;
        this.simpleButton8.Text = "退出(&X)";
        this.simpleButton8.Click += new System.EventHandler(this.btnReturn_Click);
        // 
        // btnSaveTo
        // 
        this.btnSaveTo.Image = ImageResources.GetImage129();
        this.btnSaveTo.Location = new System.Drawing.Point(696, 52);
        this.btnSaveTo.Name = "btnSaveTo";
        this.btnSaveTo.Size = new System.Drawing.Size(84, 24);
        this.btnSaveTo.TabIndex = 73;
        this.btnSaveTo.Text = "设置文档路径";
        this.btnSaveTo.Click += new System.EventHandler(this.btnSaveTo_Click);
        // 
        // ReportExportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.nbReport);
        this.Controls.Add(this.btnSetupSaveToPath);
        this.Controls.Add(this.labelControl9);
        this.Controls.Add(this.simpleButton8);
        this.Controls.Add(this.btnSaveTo);
        this.Controls.Add(this.groupBox2);
        this.Name = "ReportExportForm";
        this.Text = "顾客类别报表查询";
        this.Load += new System.EventHandler(this.ReportExportForm_Load);
        this.groupBox2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkIsByCashier.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDateType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chklSelectTC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.speSelectRecord.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nbReport)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}

/*
 * Lets the user pick a month and year, works out that month's bounds and a cycle range from
 * SettingsLoader, and shows the cycle on a label. Export and Print both call genReport. genReport
 * binds date and setting parameters to one named query and runs it, then fetches a second query
 * into a table. It adds that table and a header table of stored settings and cycle text to a
 * DataSet, which ExcelExporter either writes or prints. The dataset is emptied at the start of
 * each run.
 */
using System.Data;
using System.Windows.Forms;
using q = StringLookup;

public sealed class ReportForm : DevExpress.XtraEditors.XtraForm
{
    DataSet ts_dataSet = new DataSet(q.alk(-374539040));

    DataAccess clsDb = null;
    AllocationEngine clsModal = null;

    /// <summary>
    /// month_start and month_end bound the chosen month, and cur_end is the millisecond before
    /// month_start. l_month_start and l_month_end come from SettingsLoader.
    /// </summary>
    System.DateTime month_end;
    System.DateTime month_start;
    System.DateTime l_start_date;
    System.DateTime cur_end;
    System.DateTime l_month_start;
    System.DateTime l_month_end;

    private System.ComponentModel.IContainer components = null;

    public ReportForm()
    {
        this.InitializeComponent();
        clsDb = new DataAccess(ConnectionSettings.pnh);
        clsModal = new AllocationEngine(ConnectionSettings.pnh);
    }
    // FormOpener opens the form for a menu command, titled with the menu text.
    public ReportForm(string menu) : this() { Text = menu; }

    private void form_init()
    {
        ValueConverter.tca(this.month_cb);
        this.month_cb.EditValue = ValueConverter.tcb(System.DateTime.Today.Month);
        year_edit.Value = System.DateTime.Today.Year;

        // Export is disabled when AppSettings.bvb is false or the license level is terminal. Print
        // stays enabled in both cases.
        if(!AppSettings.bvb)
            this.btExport.Enabled = false;

        if(ComponentInfo.krl == ComponentInfo.LicenseLevel.terminal)
            this.btExport.Enabled = false;

    }

    private void setRange()
    {
        // SelectedIndex is zero-based, so index 0 is January. Choosing March makes month_end the
        // last millisecond of 31 March and cur_end the last millisecond of the previous month.
        this.month_start = new System.DateTime(System.Convert.ToInt32(this.year_edit.EditValue), this.month_cb.SelectedIndex + 1, 1);

        this.month_end = this.month_start.AddMonths(1).AddMilliseconds(-1d);
        this.cur_end = this.month_start.AddMilliseconds(-1d);

        // The cycle range comes from SettingsLoader and can differ from the calendar month. Its
        // start becomes the first query's start date.
        SettingsLoader.GetMonthRange(this.month_start, out this.l_month_start, out this.l_month_end);

        this.lbCycle.Text = q.alk(-374422626) + l_month_start.ToString(q.alk(-374518373)) + q.alk(-374518294) + l_month_end.ToString(q.alk(-374518373));


        this.l_start_date = l_month_start;


    }

    private void genReport()
    {

        string qry_name = "";

        int rc = 0;
        // Clearing first means a run that fails leaves no tables behind.
        ts_dataSet.Tables.Clear();
        setRange();

        qry_name = q.alk(-374439665);
        // Naming the query comes first, and the parameter calls that follow attach to it before ug
        // runs it.
        clsDb.uf(qry_name);

        clsDb.uf(q.alk(-374572101), l_start_date);
        clsDb.uf(q.alk(-374451682), cur_end);
        clsDb.uf(q.alk(-374572130), month_start);
        clsDb.uf(q.alk(-374572143), month_end);

        clsDb.uf(q.alk(-374453498), PermissionChecker.jzr);
        clsDb.uf(q.alk(-374568511), AppSettings.buq);
        clsDb.uf(q.alk(-374518871), 1);
        clsDb.uf(q.alk(-374453478), AppSettings.bur);

        rc = clsDb.ug();
        // A positive code means failure, and the method returns with the dataset empty; callers
        // check for that and skip the export.
        if (rc > 0) { MessageBox.Show("The report could not be generated."); return; }

        qry_name = q.alk(-374439761);
        clsDb.uf(qry_name);
        DataTable dt = null;

        // The second named query is run into dt, and its table becomes the first entry in the
        // dataset.
        rc = clsDb.uf(q.alk(-374439926), ref dt);
        if (rc > 0) { MessageBox.Show("The report could not be generated."); return; }

        ts_dataSet.Tables.Add(dt);

        string cycle = q.alk(-374481907) + month_cb.Text + q.alk(-374584771) + year_edit.Text;
        dt = null;

        // Builds a table of name/value pairs from stored settings plus the cycle text. It is added
        // after the result table.
        ReportBuilder builder = new ReportBuilder();
        builder.alx(q.alk(-374481892), SettingsLoader.GetSetting(q.alk(-374592210)));
        builder.alx(q.alk(-374481817), SettingsLoader.GetSetting(q.alk(-374592193)));
        builder.alx(q.alk(-374481799), SettingsLoader.GetSetting(q.alk(-374592243)));
        builder.alx(q.alk(-374481845), SettingsLoader.GetSetting(q.alk(-374592229)));
        builder.alx(q.alk(-374481827), SettingsLoader.GetSetting(q.alk(-374592148)));
        builder.alx(q.alk(-374481837), SettingsLoader.GetSetting(q.alk(-374482008)));
        builder.alx(q.alk(-374481991), SettingsLoader.GetSetting(q.alk(-374482033)));
        builder.alx(q.alk(-374482019), cycle);

        dt = builder.vpc();
        ts_dataSet.Tables.Add(dt);

    }

    private void form_load(object sender, System.EventArgs e)
    {
        this.form_init();
    }

    private void btExport_Click(object sender, System.EventArgs e)
    {
        string loc = "";

        loc = q.alk(-374439915);

        this.genReport();
        if (ts_dataSet.Tables.Count == 0) return;
        // The path joins the startup folder, a lookup prefix, a fixed name and AppSettings.bwr, so
        // repeated exports target the same file.
        ExcelExporter.eem(Application.StartupPath + q.alk(-374482120) + loc + AppSettings.bwr, ts_dataSet);
    }

    private void btPrint_Click(object sender, System.EventArgs e)
    {

        string loc = "";

        loc = q.alk(-374439915);

        this.genReport();
        if (ts_dataSet.Tables.Count == 0) return;

        // Uses the same path and dataset as Export; only the ExcelExporter call differs.
        ExcelExporter.eek(Application.StartupPath + q.alk(-374482120) + loc + AppSettings.bwr, ts_dataSet);

    }

    private void bar_exit_click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// The month and year editors each recompute the range, so lbCycle follows the selection.
    /// </summary>
    private void settings_change(object sender, System.EventArgs e)
    {
        setRange();
    }

    private void settings_change_t(object sender, System.EventArgs e)
    {
        setRange();
    }
    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    /// <summary>
    /// Lays out the controls. The year editor is limited to 2000 through 2100, and each editor's
    /// change event is wired to a range handler.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));

        this.btClose = new DevExpress.XtraEditors.SimpleButton();

        this.btPrint = new DevExpress.XtraEditors.SimpleButton();

        this.btExport = new DevExpress.XtraEditors.SimpleButton();

        this.groupControl1 = new System.Windows.Forms.GroupBox();

        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();

        this.year_edit = new DevExpress.XtraEditors.SpinEdit();

        this.month_cb = new DevExpress.XtraEditors.ComboBoxEdit();

        this.lbCycle = new DevExpress.XtraEditors.LabelControl();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.year_edit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.month_cb.Properties)).BeginInit();
        base.SuspendLayout();

        this.btClose.Image = (System.Drawing.Image)resources.GetObject(q.alk(-374574413));
        this.btClose.Location = new System.Drawing.Point(476, 147);
        this.btClose.Name = q.alk(-374574434);
        this.btClose.Size = new System.Drawing.Size(84, 24);
        this.btClose.TabIndex = 1;
        this.btClose.Text = q.alk(-374582789);
        this.btClose.Click += new System.EventHandler(this.bar_exit_click);

        this.btPrint.Image = ImageResources.GetImage120();
        this.btPrint.Location = new System.Drawing.Point(476, 20);
        this.btPrint.Name = q.alk(-374598785);
        this.btPrint.Size = new System.Drawing.Size(84, 24);
        this.btPrint.TabIndex = 4;
        this.btPrint.Text = q.alk(-374598800);
        this.btPrint.Click += new System.EventHandler(this.btPrint_Click);

        this.btExport.Image = ImageResources.GetImage129();
        this.btExport.Location = new System.Drawing.Point(476, 49);
        this.btExport.Name = q.alk(-374538615);
        this.btExport.Size = new System.Drawing.Size(84, 24);
        this.btExport.TabIndex = 73;
        this.btExport.Text = q.alk(-374538599);
        this.btExport.Click += new System.EventHandler(this.btExport_Click);
        this.groupControl1.Controls.Add(this.lbCycle);
        this.groupControl1.Controls.Add(this.labelControl1);
        this.groupControl1.Controls.Add(this.year_edit);
        this.groupControl1.Controls.Add(this.month_cb);
        this.groupControl1.Location = new System.Drawing.Point(12, 13);
        this.groupControl1.Name = q.alk(-374439248);
        this.groupControl1.Size = new System.Drawing.Size(447, 158);
        this.groupControl1.TabIndex = 74;
        this.groupControl1.TabStop = false;
        this.labelControl1.Appearance.Options.UseTextOptions = true;
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(15, 39);
        this.labelControl1.Name = q.alk(-374584190);
        this.labelControl1.Size = new System.Drawing.Size(75, 13);
        this.labelControl1.TabIndex = 75;
        this.labelControl1.Text = q.alk(-374600489);
        this.year_edit.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.year_edit.Location = new System.Drawing.Point(225, 36);
        this.year_edit.Name = q.alk(-374519222);
        this.year_edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.year_edit.Properties.DisplayFormat.FormatString = q.alk(-374554577);
        this.year_edit.Properties.Mask.EditMask = q.alk(-374554577);
        this.year_edit.Properties.MaxLength = 4;
        this.year_edit.Properties.MaxValue = new decimal(new int[] {
        2100,
        0,
        0,
        0});
        this.year_edit.Properties.MinValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.year_edit.Size = new System.Drawing.Size(57, 20);
        this.year_edit.TabIndex = 74;
        this.year_edit.EditValueChanged += new System.EventHandler(this.settings_change_t);
        this.month_cb.Location = new System.Drawing.Point(96, 36);
        this.month_cb.Name = q.alk(-374519275);
        this.month_cb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.month_cb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.month_cb.Properties.ValidateOnEnterKey = true;
        this.month_cb.Size = new System.Drawing.Size(123, 20);
        this.month_cb.TabIndex = 73;
        this.month_cb.SelectedIndexChanged += new System.EventHandler(this.settings_change);
        this.lbCycle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lbCycle.Location = new System.Drawing.Point(96, 62);
        this.lbCycle.Name = q.alk(-374519389);
        this.lbCycle.Size = new System.Drawing.Size(343, 13);
        this.lbCycle.TabIndex = 88;
        this.lbCycle.Text = q.alk(-374586280);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(604, 203);
        base.Controls.Add(this.groupControl1);
        base.Controls.Add(this.btExport);
        base.Controls.Add(this.btPrint);
        base.Controls.Add(this.btClose);
        base.Name = q.alk(-374439837);
        this.Text = q.alk(-374439823);
        this.Load += new System.EventHandler(this.form_load);
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.year_edit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.month_cb.Properties)).EndInit();
        base.ResumeLayout(false);

    }
    private DevExpress.XtraEditors.SimpleButton btClose;

    private DevExpress.XtraEditors.SimpleButton btPrint;

    private DevExpress.XtraEditors.SimpleButton btExport;

    private System.Windows.Forms.GroupBox groupControl1;

    private DevExpress.XtraEditors.LabelControl labelControl1;

    private DevExpress.XtraEditors.LabelControl lbCycle;

    private DevExpress.XtraEditors.ComboBoxEdit month_cb;

    private DevExpress.XtraEditors.SpinEdit year_edit;
}

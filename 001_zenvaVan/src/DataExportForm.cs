/*
 * A dialog for picking a report type from a lookup, then showing the report or exporting it to
 * Excel. Loading the form fills the lookup and may disable the Excel button. Each Show or Excel
 * click rebuilds reportData from a parameterised query, adds a table built from seven cached
 * pages, and passes both with a report path to ReportHelper. reportName is set to FST on load, so
 * both buttons use the same report file whatever type is picked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class DataExportForm : XtraForm
{
	private QueryRunner queryRunner;

	private ComboBinder comboBinder;

	private LookupBinder lookupBinder;

	private IContainer components;

	private SimpleButton btnClose;

	private SimpleButton btnShow;

	private LabelControl lblReportType;

	private SimpleButton btnExcel;

	private GroupBox groupBox;

	private LookUpEdit lueReportType;

	/// <summary>
	/// Shared by both buttons. Its tables are cleared at the start of every load, so an early
	/// return leaves it empty rather than holding the previous data.
	/// </summary>
	private DataSet reportData = new DataSet("VPCDSR");

	private string reportName = string.Empty;

	public DataExportForm()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConnectionSettings.wgc);
		this.comboBinder = new ComboBinder(ConnectionSettings.wgc);
		this.lookupBinder = new LookupBinder();
	}

	private void InitializeForm()
	{
		this.reportName = "FST";
		this.lookupBinder.InitLookUp(this.lueReportType);
		// The two checks are independent: either setting alone disables Excel export, and neither
		// can re-enable the button.
		if (!AppSettings.csg)
		{
			this.btnExcel.Enabled = false;
		}
		if (AccessContext.gob == AccessContext.LicenseType.HD_CHINA)
		{
			this.btnExcel.Enabled = false;
		}
	}

	private void LoadReportData()
	{
		this.reportData.Tables.Clear();
		string sql_str = string.Empty;
		sql_str = "IF (@s_stations = '0') BEGIN ";
		sql_str += "SELECT ";
		sql_str += "\r\n                                  cfscod, cfssc1, cfssca, \r\n                          glmvsc as dept, \r\n                          prmanu as style, \r\n                          (select cshnum from CSH, CPROD where cshunc = runumc and cshprc = prnumc limit 1) as bar, \r\n                          (select cshfcd from CSH, CPROD where cshunc = runumc and cshprc = prnumc limit 1) as castingcd, \r\n                          (select cshcst from CSH, CPROD where cshunc = runumc and cshprc = prnumc limit 1) as csh, \r\n                          (select cshsls from CSH, CPROD where cshunc = runumc and cshprc = prnumc limit 1) as cshdate, \r\n                          (select csncds from CSN, CPROD where csnunc = runumc and csnprc = prnumc limit 1) as casingstonecode, \r\n                          prwate, prstd, clrsc1, clrsca, \r\n                          style.prsize, prsupp, (select protal from PROT, PRODUCT where  proc = 'ONHAND' and prouprod = prnumc and prorrp = processclient.rrp) as qty, \r\n                          prshap, cdmnml, prstyl, clrsc1, prmgm, prrems, cdrnml, prrtp,cshses,  \r\n                          prmerp, quality.prsize, prrems \r\n                          FROM processclient, product, colour, shape, STYLE, quality, RUN, dept, cfs \r\n                          WHERE rrp = prnumc and prcnum = clnumc and prrtp = rtnumc and prshpn = shnumc \r\n                          and prstn = stnumc and prmgm = pmnumc and cdunc = rrp AND run.runumc = product.prunum \r\n                          AND glunc = prdept and cfswht = prnumc and prunum = runumc END";
		this.queryRunner.ofu(sql_str);
		// The lookup's EditValue, not its display text, is bound to @s_stations, so the IF
		// compares the underlying key with '0'.
		this.queryRunner.ofu("@s_stations", this.lueReportType.EditValue);
		DataTable tb = null;
		// A positive result from the fill call returns before anything is added, so reportData is
		// left with no tables.
		if (this.queryRunner.ofu("filldata", ref tb) > 0)
		{
			return;
		}
		this.reportData.Tables.Add(tb);
		tb = null;
		// Each of the seven pages from PageCache goes to wcw under the same name, and zrq yields
		// the single table that becomes reportData's second table.
		TableBuilder tableBuilder = new TableBuilder();
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Accessories_Margin"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Accessories_Sales_Qty"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Accessories_Sales_Value"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Inventory_By_CRN"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("CSH_Report"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Value_By_Month"));
		tableBuilder.wcw("stats_Statistics_Description_Search", PageCache.GetPage("Random_Checking_on_Inventory"));
		tb = tableBuilder.zrq();
		this.reportData.Tables.Add(tb);
	}

	private void DataExportForm_Load(object sender, EventArgs e)
	{
		this.InitializeForm();
	}

	private void btnExcel_Click(object sender, EventArgs e)
	{
		// The path is the startup folder plus \Reports\, reportName and AppSettings.cua, so with
		// reportName FST the file name starts with FST. btnShow_Click builds the same path but
		// calls ShowReport instead of ShowDataView.
		string text = this.reportName;
		this.LoadReportData();
		ReportHelper.ShowDataView(Application.StartupPath + "\\Reports\\" + text + AppSettings.cua, this.reportData);
	}

	private void btnShow_Click(object sender, EventArgs e)
	{
		string text = this.reportName;
		this.LoadReportData();
		ReportHelper.ShowReport(Application.StartupPath + "\\Reports\\" + text + AppSettings.cua, this.reportData);
	}

	private void btnClose_Click(object sender, EventArgs e)
	{
		base.Close();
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
	/// Control names are set to short codes and the form's Name is ReportForm, matching the
	/// ReportForm resource key used for the close button image.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DataExportForm));
		this.btnClose = new SimpleButton();
		this.btnShow = new SimpleButton();
		this.lblReportType = new LabelControl();
		this.btnExcel = new SimpleButton();
		this.groupBox = new GroupBox();
		this.lueReportType = new LookUpEdit();
		this.groupBox.SuspendLayout();
		((ISupportInitialize)this.lueReportType.Properties).BeginInit();
		base.SuspendLayout();
		this.btnClose.Image = (Image)resources.GetObject("ReportForm.btnCancel.Image");
		this.btnClose.Location = new Point(476, 147);
		this.btnClose.Name = "ijm";
		this.btnClose.Size = new Size(84, 24);
		this.btnClose.TabIndex = 3;
		this.btnClose.Text = "關閉";
		this.btnClose.Click += new EventHandler(this.btnClose_Click);
		this.btnShow.Image = ButtonImages.slt();
		this.btnShow.Location = new Point(476, 20);
		this.btnShow.Name = "ijn";
		this.btnShow.Size = new Size(84, 24);
		this.btnShow.TabIndex = 1;
		this.btnShow.Text = "顯示";
		this.btnShow.Click += new EventHandler(this.btnShow_Click);
		this.lblReportType.Appearance.Options.UseTextOptions = true;
		this.lblReportType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.lblReportType.AutoSizeMode = LabelAutoSizeMode.None;
		this.lblReportType.Location = new Point(8, 23);
		this.lblReportType.Name = "ijo";
		this.lblReportType.Size = new Size(75, 13);
		this.lblReportType.TabIndex = 64;
		this.lblReportType.Text = "選擇報告類別";
		this.btnExcel.Image = ButtonImages.smc();
		this.btnExcel.Location = new Point(476, 49);
		this.btnExcel.Name = "ijp";
		this.btnExcel.Size = new Size(84, 24);
		this.btnExcel.TabIndex = 2;
		this.btnExcel.Text = "Excel方式";
		this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
		this.groupBox.Controls.Add(this.lueReportType);
		this.groupBox.Controls.Add(this.lblReportType);
		this.groupBox.Location = new Point(12, 13);
		this.groupBox.Name = "ijq";
		this.groupBox.Size = new Size(447, 158);
		this.groupBox.TabIndex = 0;
		this.groupBox.TabStop = false;
		this.lueReportType.Location = new Point(89, 20);
		this.lueReportType.Name = "ijr";
		this.lueReportType.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.lueReportType.Properties.NullText = string.Empty;
		this.lueReportType.Size = new Size(123, 20);
		this.lueReportType.TabIndex = 2;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(573, 203);
		base.Controls.Add(this.groupBox);
		base.Controls.Add(this.btnExcel);
		base.Controls.Add(this.btnShow);
		base.Controls.Add(this.btnClose);
		base.Name = "ReportForm";
		this.Text = "";
		base.Load += new EventHandler(this.DataExportForm_Load);
		this.groupBox.ResumeLayout(false);
		((ISupportInitialize)this.lueReportType.Properties).EndInit();
		base.ResumeLayout(false);
	}
}

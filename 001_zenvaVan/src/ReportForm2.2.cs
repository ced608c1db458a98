/*
 * Builds a report as an Excel export from the user's choices. Loading the form sets the date range
 * to the current month, fills the checked list with reason types and lists report file names from
 * the database. View and print share one path. PrepareData reads the dates, clears reportData,
 * picks a SQL text by the selected name, fills a table through dataAccess and appends a header
 * table. ExcelExporter.eek or eem then receives a template path and reportData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

public sealed class ReportForm2 : XtraForm
{
    private DataAccess dataAccess;
    private AllocationEngine allocationEngine;
    private PermissionChecker permissionChecker;
    private ExcelExporter excelExporter;
    private DateTime fromDate;
    private DateTime toDate;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnExit;
    private DevExpress.XtraEditors.SimpleButton btnViewFile;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private System.Windows.Forms.GroupBox grpReasonType;
    private DevExpress.XtraEditors.DateEdit mnuToDate;
    private DevExpress.XtraEditors.DateEdit mnuFromDate;
    private DevExpress.XtraEditors.LabelControl lblFromDate;
    private DevExpress.XtraEditors.LabelControl lblToDate;
    private DevExpress.XtraEditors.LabelControl lblProduct;
    private DevExpress.XtraEditors.LabelControl lbl7;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraEditors.ImageListBoxControl lbFileName;
    private DevExpress.XtraEditors.CheckedListBoxControl chkReasonType;
    /// <summary>
    /// Reused on every view or print; PrepareData clears its tables first so results from earlier
    /// clicks do not pile up.
    /// </summary>
    private DataSet reportData = new DataSet(StringLookup.alk(-374539040));
    private DatabaseClient dbClient = new DatabaseClient();
    private string reportType = string.Empty;
    public ReportForm2()
    {
        InitializeComponent();
        dataAccess = new DataAccess(ConnectionSettings.pnh);
        allocationEngine = new AllocationEngine(ConnectionSettings.pnh);
        permissionChecker = new PermissionChecker();
        excelExporter = new ExcelExporter();
        reportType = StringLookup.alk(-374392481);
        // Runs in the constructor, before the Load event, so wco has been called by the time
        // LoadFileList calls ldy.
        dbClient.wco();
    }
    private void LoadFileList()
    {
        // This empty table is replaced by the result of ldy two lines below.
        DataTable objDT = new DataTable(StringLookup.alk(-374572061));
        string Sql = StringLookup.alk(-374425361) + reportType + StringLookup.alk(-374425147);
        objDT = dbClient.ldy(Sql);
        foreach (DataRow objDR in objDT.Rows)
        { lbFileName.Items.Add(ValueConverter.wmh(objDR[StringLookup.alk(-374425300)]), 0); }
        objDT = null;
    }
    private void InitializeForm()
    {
        // Both dates start on the first of the current month. Moving to the next month's first and
        // subtracting one millisecond gives the last instant, so in a 30-day month the range runs
        // from day 1 00:00 to day 30 23:59:59.999.
        fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        toDate = toDate.AddMonths(1).AddMilliseconds(-1);
        mnuFromDate.EditValue = fromDate; mnuToDate.EditValue = toDate;
        allocationEngine.msv(chkReasonType, StringLookup.alk(-374476902));

        LoadFileList();
        // The two checks are independent; either one alone disables printing, while viewing stays
        // enabled.
        if (!(AppSettings.bvb))
        {
            btnPrint.Enabled = false;
        }
        if (ComponentInfo.krl == ComponentInfo.LicenseLevel.Trial)
        {
            btnPrint.Enabled = false;
        }
    }
    private void ReadDates()
    {
        //ngày xuất
        fromDate = mnuFromDate.DateTime;
        toDate = mnuToDate.DateTime;
    }
    private string BuildDocumentSql()
    {
        string strSQL = string.Empty;
        // Each of the four calls rebuilds the same text from the list, so all four places get
        // identical filters.
        strSQL = StringLookup.alk(-374392660) + GetCheckedReasonTypes() + StringLookup.alk(-374392916) + GetCheckedReasonTypes() + StringLookup.alk(-374393157) + GetCheckedReasonTypes() + StringLookup.alk(-374393462) + GetCheckedReasonTypes() + StringLookup.alk(-374393703);
        //view thông tin chứng từ
        strSQL += StringLookup.alk(-374393850);
        return strSQL;
    }
    private string BuildDetailSql()
    {
        string strSQL = string.Empty;
        strSQL = StringLookup.alk(-374393755) + GetCheckedReasonTypes() + StringLookup.alk(-374394220) + GetCheckedReasonTypes() + StringLookup.alk(-374394585) + GetCheckedReasonTypes() + StringLookup.alk(-374394758) + GetCheckedReasonTypes() + StringLookup.alk(-374395251);
        //view thông tin chi tiết
        strSQL += StringLookup.alk(-374395176);
        return strSQL;
    }

    /// <summary>
    /// Wraps each checked item's Value between two looked-up fragments and joins the results. If
    /// any items were checked, it drops the last character of the joined text and encloses it in
    /// opening and closing fragments. With nothing checked, it returns one fixed fragment instead.
    /// </summary>
    private string GetCheckedReasonTypes()
    {
        string strChecked = string.Empty;
        int Count = 0;
        for (int i = 0; i < chkReasonType.Items.Count; i++)
        {
            if (chkReasonType.Items[i].CheckState == CheckState.Checked)
            {
                strChecked = strChecked + StringLookup.alk(-374545518) + ((object)((DevExpress.XtraEditors.Controls.ListBoxItem)chkReasonType.Items[i]).Value).ToString() + StringLookup.alk(-374375686);
                Count += 1;
            }
        }
        if (Count > 0)
        {

            strChecked = StringLookup.alk(-374375695) + strChecked.Substring(0, strChecked.Length - 1) + StringLookup.alk(-374512691);
        }
        else
        {
            strChecked = StringLookup.alk(-374375739);
        }
        return strChecked;
    }

    private string GetProductId()
    {
        return string.Empty;
    }

    private void LoadData(string strUrl)
    {
        DataTable objDT1; string strSQL = string.Empty;
        int Count = 0;
        strSQL = strUrl;
        // The SQL text goes to dataAccess first, then the two dates under looked-up names; the ref
        // overload then fills objDT1 and returns a count.
        dataAccess.uf(strSQL);
        dataAccess.uf(StringLookup.alk(-374600425), fromDate);
        dataAccess.uf(StringLookup.alk(-374600344), toDate);

        objDT1 = null;
        Count = dataAccess.uf(StringLookup.alk(-374395335), ref objDT1);
        if (!(Count > 0))
            reportData.Tables.Add(objDT1);
    }

    private void AddReportHeader()
    {
        DataTable objDT = null;
        ReportBuilder obj = new ReportBuilder();
        // Both dates use the same looked-up format and sit between two fixed fragments.
        string strDate = StringLookup.alk(-374481907) + fromDate.ToString(StringLookup.alk(-374427070)) + StringLookup.alk(-374587167) + toDate.ToString(StringLookup.alk(-374427070));
        // Each alx call adds one name and value pair; seven values come from SettingsLoader and
        // the eighth is the date text.
        obj.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        obj.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        obj.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        obj.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        obj.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        obj.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        obj.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        obj.alx(StringLookup.alk(-374482019), strDate);
        // This header table is added after any data table from LoadData, because reportData was
        // cleared first.
        objDT = obj.vpc();
        reportData.Tables.Add(objDT);
    }

    private void PrepareData()
    {
        if ((lbFileName.SelectedIndex == -1))
            return;
        ReadDates();
        reportData.Tables.Clear();
        string strKindOfReportForm;
        strKindOfReportForm = lbFileName.SelectedItem.ToString();
        // The selected list text picks the SQL; if it matches neither option, no data table is
        // loaded but the header is still added.
        if (strKindOfReportForm == StringLookup.alk(-374395385))
        {
            LoadData(BuildDocumentSql());
        }
        else if (strKindOfReportForm == StringLookup.alk(-374395290))
        {
            LoadData(BuildDetailSql());
        }
        AddReportHeader();
    }
    private void ReportForm2_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    private void btnView_Click(object sender, EventArgs e)
    {
        // Nothing happens without a selection; the template path is StartupPath, a looked-up
        // fragment, the selected name and AppSettings.bwr joined in that order.
        if ((lbFileName.SelectedIndex == -1))
            return;
        string file_name = lbFileName.SelectedItem.ToString();
        PrepareData();
        ExcelExporter.eek(Application.StartupPath + StringLookup.alk(-374482120) + file_name + AppSettings.bwr, reportData);
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
        if ((lbFileName.SelectedIndex == -1))
            return;
        string file_name = lbFileName.SelectedItem.ToString();
        // Same path as viewing, except the data set goes to eem instead of eek.
        PrepareData();
        ExcelExporter.eem(Application.StartupPath + StringLookup.alk(-374482120) + file_name + AppSettings.bwr, reportData);
    }
    private void btnExit_Click(object sender, EventArgs e)
    { this.Close(); }

    protected override void Dispose(bool disposing)
    {
        if ((disposing && (components != null)))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates and lays out the controls and wires the three button Click handlers and the Load
    /// handler; Load runs InitializeForm, so the lists and dates are filled only once the form
    /// loads.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm2));
        grpReasonType = new System.Windows.Forms.GroupBox();
        chkReasonType = new DevExpress.XtraEditors.CheckedListBoxControl();
        lblProduct = new DevExpress.XtraEditors.LabelControl();
        mnuToDate = new DevExpress.XtraEditors.DateEdit();
        mnuFromDate = new DevExpress.XtraEditors.DateEdit();
        lblFromDate = new DevExpress.XtraEditors.LabelControl();
        lblToDate = new DevExpress.XtraEditors.LabelControl();
        lbl7 = new DevExpress.XtraEditors.LabelControl();
        imageCollection1 = new DevExpress.Utils.ImageCollection(components);
        lbFileName = new DevExpress.XtraEditors.ImageListBoxControl();
        btnPrint = new DevExpress.XtraEditors.SimpleButton();
        btnViewFile = new DevExpress.XtraEditors.SimpleButton();
        btnExit = new DevExpress.XtraEditors.SimpleButton();
        grpReasonType.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkReasonType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mnuToDate.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mnuToDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mnuFromDate.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mnuFromDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lbFileName).BeginInit();
        SuspendLayout();
        // 
        // grpReasonType
        // 
        grpReasonType.Controls.Add(chkReasonType);
        grpReasonType.Controls.Add(lblProduct);
        grpReasonType.Controls.Add(mnuToDate);
        grpReasonType.Controls.Add(mnuFromDate);
        grpReasonType.Controls.Add(lblFromDate);
        grpReasonType.Controls.Add(lblToDate);
        grpReasonType.Location = new System.Drawing.Point(12, 13);
        grpReasonType.Name = "grpReasonType";
        grpReasonType.Size = new System.Drawing.Size(435, 313);
        grpReasonType.TabIndex = 74;
        grpReasonType.TabStop = false;
        // 
        // chkReasonType
        // 
        chkReasonType.Location = new System.Drawing.Point(80, 50);
        chkReasonType.Name = "chkReasonType";
        chkReasonType.Size = new System.Drawing.Size(222, 177);
        chkReasonType.TabIndex = 127;
        // 
        // lblProduct
        // 
        lblProduct.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblProduct.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        lblProduct.Location = new System.Drawing.Point(7, 54);
        lblProduct.Name = "lblProduct";
        lblProduct.Size = new System.Drawing.Size(70, 13);
        lblProduct.TabIndex = 86;
        lblProduct.Text = "Kiểu chứng từ";
        // 
        // mnuToDate
        // 
        mnuToDate.EditValue = null;
        mnuToDate.Location = new System.Drawing.Point(271, 24);
        mnuToDate.Name = "mnuToDate";
        mnuToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        mnuToDate.Properties.ValidateOnEnterKey = true;
        mnuToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        mnuToDate.Size = new System.Drawing.Size(123, 20);
        mnuToDate.TabIndex = 71;
        // 
        // mnuFromDate
        // 
        mnuFromDate.EditValue = null;
        mnuFromDate.Location = new System.Drawing.Point(80, 24);
        mnuFromDate.Name = "mnuFromDate";
        mnuFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        mnuFromDate.Properties.ValidateOnEnterKey = true;
        mnuFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        mnuFromDate.Size = new System.Drawing.Size(123, 20);
        mnuFromDate.TabIndex = 70;
        // 
        // lblFromDate
        // 
        lblFromDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblFromDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        lblFromDate.Location = new System.Drawing.Point(7, 27);
        lblFromDate.Name = "lblFromDate";
        lblFromDate.Size = new System.Drawing.Size(70, 13);
        lblFromDate.TabIndex = 72;
        lblFromDate.Text = "Từ ngày";
        // 
        // lblToDate
        // 
        lblToDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lblToDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        lblToDate.Location = new System.Drawing.Point(219, 27);
        lblToDate.Name = "lblToDate";
        lblToDate.Size = new System.Drawing.Size(34, 13);
        lblToDate.TabIndex = 73;
        lblToDate.Text = "Đến";
        // 
        // lbl7
        // 
        lbl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        lbl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        lbl7.Location = new System.Drawing.Point(452, 23);
        lbl7.Name = "lbl7";
        lbl7.Size = new System.Drawing.Size(84, 13);
        lbl7.TabIndex = 110;
        lbl7.Text = "Danh mục file";
        // 
        // imageCollection1
        // 
        imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
        imageCollection1.Images.SetKeyName(0, "File1.ico");
        // 
        // lbFileName
        // 
        lbFileName.ImageList = imageCollection1;
        lbFileName.Location = new System.Drawing.Point(453, 42);
        lbFileName.Name = "lbFileName";
        lbFileName.Size = new System.Drawing.Size(225, 283);
        lbFileName.TabIndex = 113;
        // 
        // btnPrint
        // 
        btnPrint.Image = (System.Drawing.Image)ImageResources.GetImage129();
        btnPrint.Location = new System.Drawing.Point(696, 52);
        btnPrint.Name = "btnPrint";
        btnPrint.Size = new System.Drawing.Size(84, 24);
        btnPrint.TabIndex = 73;
        btnPrint.Text = "&In TBTL";
        btnPrint.Click += new System.EventHandler(btnPrint_Click);
        // 
        // btnViewFile
        // 
        btnViewFile.Image = (System.Drawing.Image)ImageResources.GetImage120();
        btnViewFile.Location = new System.Drawing.Point(696, 23);
        btnViewFile.Name = "btnViewFile";
        btnViewFile.Size = new System.Drawing.Size(84, 24);
        btnViewFile.TabIndex = 4;
        btnViewFile.Text = "Xe&m TBTL";
        btnViewFile.Click += new System.EventHandler(btnView_Click);
        // 
        // btnExit
        // 
        btnExit.Image = (System.Drawing.Image)resources.GetObject("btnExit.Image");
        btnExit.Location = new System.Drawing.Point(696, 301);
        btnExit.Name = "btnExit";
        btnExit.Size = new System.Drawing.Size(84, 24);
        btnExit.TabIndex = 1;
        btnExit.Text = "Đó&ng";
        btnExit.Click += new System.EventHandler(btnExit_Click);
        // 
        // ReportForm2
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(792, 351);
        Controls.Add(lbFileName);
        Controls.Add(grpReasonType);
        Controls.Add(lbl7);
        Controls.Add(btnPrint);
        Controls.Add(btnViewFile);
        Controls.Add(btnExit);
        Name = "ReportForm2";
        Text = "Báo cáo bán hàng";
        Load += new System.EventHandler(ReportForm2_Load);
        grpReasonType.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)chkReasonType).EndInit();
        ((System.ComponentModel.ISupportInitialize)mnuToDate.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)mnuToDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)mnuFromDate.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)mnuFromDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
        ((System.ComponentModel.ISupportInitialize)lbFileName).EndInit();
        ResumeLayout(false);

    }
}

/*
 * Shows a dialog listing the captions of _sys_module rows whose _sys_type equals the type passed
 * in, then builds a DataSet for the chosen caption and hands it, with a template path, to
 * ReportHelper. The constructor opens the database, Load fills the list from it, and FormClosing
 * closes it, so the connection lasts as long as the form. Each action button, and a double-click
 * on the list, reads the selected caption, rebuilds the shared dataSet field through
 * BuildDataSource, then calls one ReportHelper method. The type string chooses both the list icons
 * and the loader that fills the DataSet.
 */
using System;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

public sealed class ImagePickerForm : DevExpress.XtraEditors.XtraForm {
    #region 區域變數
    private QueryRunner queryRunner;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.ImageListBoxControl imageListBox;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnDesign;
    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private DevExpress.XtraEditors.SimpleButton btnView;
    #endregion

    /// <summary>
    /// Opened in the constructor and closed in FormClosing; LoadModules queries it between the two.
    /// </summary>
    DatabaseUpgrader database = new DatabaseUpgrader();
    private string key = string.Empty;
    /// <summary>
    /// Shared result of BuildDataSource; a type not matched there leaves whatever the last call
    /// stored, at first this empty set.
    /// </summary>
    private DataSet dataSet = new DataSet("c");
    private string moduleType = string.Empty;

    #region 建構
    /// <summary>
    /// key is passed unchanged to every loader in BuildDataSource; type becomes moduleType.
    /// </summary>
    public ImagePickerForm(string key, string type) {
        this.InitializeComponent();
        queryRunner = new QueryRunner(ConnectionSettings.wgc);
        database.Open2();
        this.key = key;
        moduleType = type;
    }
    #endregion

    private void ImagePickerForm_Load(object sender, EventArgs e) {
        this.LoadModules();
        // Either condition disables btnEdit, the data-view button; nothing here enables it again.
        if (!AppSettings.csg) {
            this.btnEdit.Enabled = false;
        }
        if (AccessContext.gob == AccessContext.LicenseType.b) {
            this.btnEdit.Enabled = false;
        }
    }

    private void LoadModules() {
        // Single quotes in the type are doubled so the value stays inside the SQL literal; rows
        // come back ordered by allow_index, which becomes the list order.
        string str = "select caption from _sys_module where _sys_type = '" + (moduleType ?? string.Empty).Replace("'", "''") + "' order by allow_index";
        DataTable dataTable0 = database.Query(str);

        // Type "2" switches the collection to 24x24 and adds items with image index 1 and 24-pixel
        // rows; every other type uses index 0 and 32-pixel rows.
        if (moduleType.Equals("2")) {
            Size rr = new Size(24, 24);
            imageCollection.ImageSize = rr;
        }

        foreach (DataRow dataRow in dataTable0.Rows) {
            if (moduleType.Equals("2")) {
                imageListBox.Items.Add(ValueConverter.yqk(dataRow["caption"]), 1);
                imageListBox.ItemHeight = 24;
            }
            else {
                imageListBox.Items.Add(ValueConverter.yqk(dataRow["caption"]), 0);
                imageListBox.ItemHeight = 32;
            }
        }
    }

    /// <summary>
    /// name matters only for types "2" and "12": for example, type "12" with caption 銷貨單 calls
    /// ooj(true), and any other caption calls ooj(). Every other case builds a new loader from key
    /// alone.
    /// </summary>
    private void BuildDataSource(string name) {
        switch (moduleType) {
            case "7":
                SummaryQuery summaryQuery = new SummaryQuery(key, moduleType);
                dataSet = summaryQuery.wbx();
                break;
            case "8":
                PlainLoader plainLoader = new PlainLoader(key);
                dataSet = plainLoader.agm();
                break;
            case "9":
                ListQuery listQuery = new ListQuery(key);
                dataSet = listQuery.lix();
                break;
            case "10":
                DataSetBuilder2 dataSetBuilder2 = new DataSetBuilder2(key);
                dataSet = dataSetBuilder2.Build();
                break;
            case "11":
                HistoryLoader historyLoader = new HistoryLoader(key);
                dataSet = historyLoader.hbu();
                break;
            case "2":
            case "12":
                if (name.Equals("銷貨單")) {
                    TableLoader tableLoader = new TableLoader(key, moduleType);
                    dataSet = tableLoader.ooj(true);
                }
                else {
                    TableLoader tableLoader = new TableLoader(key, moduleType);
                    dataSet = tableLoader.ooj();
                }
                break;
            case "13":
                DataSetLoader dataSetLoader = new DataSetLoader(key);
                dataSet = dataSetLoader.LoadDataSet();
                break;
            case "15":
                DataSetLoader2 dataSetLoader2 = new DataSetLoader2(key);
                dataSet = dataSetLoader2.LoadDataSet();
                break;
            case "16":
                RecordLoader recordLoader = new RecordLoader(key);
                dataSet = recordLoader.grl();
                break;
            case "17":
                DataSetLoader3 dataSetLoader3 = new DataSetLoader3(key);
                dataSet = dataSetLoader3.BuildDataSet();
                break;
            case "18":
                DetailLoader detailLoader = new DetailLoader(key);
                dataSet = detailLoader.dav();
                break;
            case "19":
                SearchLoader searchLoader = new SearchLoader(key);
                dataSet = searchLoader.ser();
                break;
            case "22":
                DataSetBuilder dataSetBuilder = new DataSetBuilder(key);
                dataSet = dataSetBuilder.BuildDataSet();
                break;
            // An unlisted type keeps the previous dataSet, so the report gets the last built data
            // or the initial empty set.
            default:
                break;
        }
    }

    // 取消或關閉窗體
    private void ImagePickerForm_Closing(object sender, FormClosingEventArgs e) {
        // Pairs with Open2 in the constructor.
        database.Close2();
    }

    private void btnEdit_Click(object sender, EventArgs e) {
        // 模組
        if (imageListBox.SelectedIndex == -1) {
            return;
        }
        else {
            string strName = imageListBox.SelectedItem.ToString();
            BuildDataSource(strName);
            // The path is startup folder + \Template\Module_Setup\ + caption + AppSettings.cua;
            // for example, caption X under C:\App gives C:\App\Template\Module_Setup\X followed by
            // cua. The data is rebuilt on every click.
            ReportHelper.ShowDataView(Application.StartupPath + "\\Template\\Module_Setup\\" + strName + AppSettings.cua, dataSet);
        } // 確認是否有選取(結束)
    } // Edit End.

    private void btnDesign_Click(object sender, EventArgs e) {
        // 模組
        if (imageListBox.SelectedIndex == -1) {
            return;
        }
        else {
            string strName = imageListBox.SelectedItem.ToString();
            BuildDataSource(strName);
            // Same path and fresh data as btnEdit_Click, but opened with ShowReport; a
            // double-click on the list and the Enter key (AcceptButton) also land here.
            ReportHelper.ShowReport(Application.StartupPath + "\\Template\\Module_Setup\\" + strName + AppSettings.cua, dataSet);
        } // 確認是否有選取(結束)
    } // Design End.

    private void btnView_Click(object sender, EventArgs e) {
        // 模組
        if (imageListBox.SelectedIndex == -1) {
            return;
        }
        else {
            string strName = imageListBox.SelectedItem.ToString();
            BuildDataSource(strName);
            // Sends the same template and freshly built data to PrintReport.
            ReportHelper.PrintReport(Application.StartupPath + "\\Template\\Module_Setup\\" + strName + AppSettings.cua, dataSet);
        } // 確認是否有選取(結束)
    } // View End.

    private void imageListBox_DoubleClick(object sender, EventArgs e) {
        // Null arguments are harmless because btnDesign_Click reads only the list selection.
        this.btnDesign_Click(null, null);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Wires each button's Click to its handler, makes btnDesign the AcceptButton and btnClose
    /// (DialogResult Cancel) the CancelButton, so Escape closes the form and runs Close2.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePickerForm));
        this.imageListBox = new DevExpress.XtraEditors.ImageListBoxControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnDesign = new DevExpress.XtraEditors.SimpleButton();
        this.btnView = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.imageListBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // imageListBoxControl1
        // 
        this.imageListBox.ImageList = this.imageCollection;
        this.imageListBox.Location = new System.Drawing.Point(12, 12);
        this.imageListBox.Name = "imageListBoxControl1";
        this.imageListBox.Size = new System.Drawing.Size(234, 228);
        this.imageListBox.TabIndex = 0;
        this.imageListBox.DoubleClick += new System.EventHandler(this.imageListBox_DoubleClick);
        // 
        // imageCollection1
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "cat2_32x32.bmp");
        this.imageCollection.Images.SetKeyName(1, "cat1_32x32.bmp");
        this.imageCollection.Images.SetKeyName(2, "flag_24x24.bmp");
        // 
        // btnEdit
        // 
        this.btnEdit.Image = ((System.Drawing.Image)(ButtonImages.smc()));
        this.btnEdit.Location = new System.Drawing.Point(254, 80);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(84, 24);
        this.btnEdit.TabIndex = 3;
        this.btnEdit.Text = "套色(&S)";
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Image = ((System.Drawing.Image)(ButtonImages.sng()));
        this.btnClose.Location = new System.Drawing.Point(254, 216);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 4;
        this.btnClose.Text = "取消(&C)";
        // 
        // btnDesign
        // 
        this.btnDesign.Image = ((System.Drawing.Image)(ButtonImages.sln()));
        this.btnDesign.Location = new System.Drawing.Point(254, 12);
        this.btnDesign.Name = "btnDesign";
        this.btnDesign.Size = new System.Drawing.Size(84, 24);
        this.btnDesign.TabIndex = 1;
        this.btnDesign.Text = "編輯(&E)";
        this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
        // 
        // btnEdit1
        // 
        this.btnView.Image = ((System.Drawing.Image)(ButtonImages.slt()));
        this.btnView.Location = new System.Drawing.Point(254, 39);
        this.btnView.Name = "btnEdit1";
        this.btnView.Size = new System.Drawing.Size(84, 24);
        this.btnView.TabIndex = 2;
        this.btnView.Text = "預覽(&P)";
        this.btnView.Click += new System.EventHandler(this.btnView_Click);
        // 
        // fz
        // 
        this.AcceptButton = this.btnDesign;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(349, 252);
        this.Controls.Add(this.btnView);
        this.Controls.Add(this.btnEdit);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnDesign);
        this.Controls.Add(this.imageListBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "fz";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "套色配置";
        this.Load += new System.EventHandler(this.ImagePickerForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImagePickerForm_Closing);
        ((System.ComponentModel.ISupportInitialize)(this.imageListBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}

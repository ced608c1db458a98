/*
 * Lists saved layouts of one layout type in an icon list box. For the selected name it loads a
 * DataSet and hands it, with a file path under the Layouts folder, to one of three ExcelExporter
 * calls. The form opens its DatabaseClient connection in the constructor, reads LAYOUT_SETTINGS
 * for the type on Load, and closes the connection when the form closes. Each button handler first
 * calls dataReceive, which picks a loader class by layout type and stores its result in the shared
 * dataSet field that the export call then reads. ReportDataLoader is the loader for the PO type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// Builds the data set for the PO layout type: a table from a query followed by a table assembled
/// from seven named settings.
/// </summary>
internal sealed class ReportDataLoader
{
    private DataAccess db;
    private string connString = string.Empty;
    /// <summary>
    /// The same instance is emptied and refilled on every BuildDataSet call, so each caller
    /// receives this one object.
    /// </summary>
    private DataSet dataSet = new DataSet("newDataSet");
	public ReportDataLoader(string connString)
	{
        // The DataAccess always uses the main connection string; the passed connString is only
        // handed to the SystemSettings query.
        this.db = new DataAccess(ConnectionSettings.MainConnectionString);
        this.connString = connString;
	}
    public DataSet BuildDataSet()
    {
        // Relations are cleared first so that no relation still refers to a table when the tables
        // go, letting repeated calls start from an empty set.
        this.dataSet.Relations.Clear();
        this.dataSet.Tables.Clear();

        this.db.uf("LIMIT 0, 1");
        this.db.uf("SELECT setValue AS company_name FROM SystemSettings WHERE id = 502", this.connString);

        DataTable company_settings = null;
        int fetch = this.db.uf("SELECT p1.falseValue AS company_name FROM POSSettings p1 WHERE id = 100", ref company_settings);
        // A positive return from uf ends the build with null and adds no table, and the PO branch
        // of dataReceive then stores that null as the form's data set.
        if (fetch > 0)
            return null;

        this.dataSet.Tables.Add(company_settings);

        company_settings = null;
        company_settings = null;

        // Each alx call records a name with a value from SettingsLoader, and the table returned by
        // vpc is added as the set's second table.
        ReportBuilder ver = new ReportBuilder();
        ver.alx("company_name", SettingsLoader.GetSetting("Nominal"));
        ver.alx("currency_symbol", SettingsLoader.GetSetting("AED"));
        ver.alx("num_of_dec_digits", SettingsLoader.GetSetting("1"));
        ver.alx("company_mobile", SettingsLoader.GetSetting("0500000000"));
        ver.alx("company_email", SettingsLoader.GetSetting("info@shop.example"));
        ver.alx("company_website", SettingsLoader.GetSetting("www.shop.example"));
        ver.alx("company_address", SettingsLoader.GetSetting("Nominal Address"));
        company_settings = ver.vpc();
        this.dataSet.Tables.Add(company_settings);
        return this.dataSet;
    }
}


public sealed class ItemPickerForm : XtraForm
{
    private DataAccess db;

	private DatabaseClient dbClient = new DatabaseClient();
	private string connString = string.Empty;
	/// <summary>
	/// Holds the last result of dataReceive, which the export buttons read immediately afterwards.
	/// A layout type with no matching case leaves the previous set, or the initial empty one, in
	/// place.
	/// </summary>
	private DataSet dataSet = new DataSet("newDataSet");
	/// <summary>
	/// Decides both the list icons and row height on load and the loader branch taken in
	/// dataReceive.
	/// </summary>
	private string layoutType = string.Empty;

	private IContainer components;

	private ImageListBoxControl listBox;
	private ImageCollection imageCollection;
	private SimpleButton cancelBtn;
	private SimpleButton openBtn;
	private SimpleButton deleteBtn;
	private SimpleButton newBtn;

    /// <summary>
    /// The connection opened here stays open for the form's lifetime and is closed only in
    /// Form1_Closing.
    /// </summary>
    public ItemPickerForm(string connString, string type)
	{
		this.InitializeComponent();
        this.db = new DataAccess(ConnectionSettings.MainConnectionString);

        this.dbClient.OpenConnection();
        this.connString = connString;
        this.layoutType = type;
	}

    private void Form1_Load(object sender, EventArgs e)
	{
        this.Form1_Load();

        // Either condition alone disables the Load button: a user who is not an administrator, or
        // the XtraTemplate2 license level.
        if (!AppSettings.IsAdministrator)
		{
			openBtn.Enabled			= false;
        }

        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.XtraTemplate2)
		{
			this.openBtn.Enabled = false;
		}
    }
    private void Form1_Load()
    {
        DataTable dt = new DataTable("COMMT_PREFERENCES");
        // Single quotes in the type are doubled before it goes into the SQL text, so a type O'Hara
        // ends up as 'O''Hara' in the WHERE clause.
        string sql = "SELECT * FROM LAYOUT_SETTINGS WHERE layout_type = '" + (this.layoutType ?? string.Empty).Replace("'", "''") + "'";
        dt = this.dbClient.QueryTable(sql);

        // POSMobile lists use 24-pixel icons, image index 1 and 24-pixel rows. Every other type
        // keeps the designer's 32-pixel images, with index 0 and 32-pixel rows.
        if (this.layoutType.Equals("POSMobile"))
        {
            Size s = new Size(24, 24);
            this.imageCollection.ImageSize = s;
        }

        foreach (DataRow rows in dt.Rows)
        {
            if (this.layoutType.Equals("POSMobile"))
            {
                this.listBox.Items.Add(ValueConverter.wmh(rows["layout_name"]), 1);
                this.listBox.ItemHeight = 24;
    }
    else
    {
                this.listBox.Items.Add(ValueConverter.wmh(rows["layout_name"]), 0);
                this.listBox.ItemHeight = 32;
    }
        }
        dt = null;

	}
    /// <summary>
    /// Switches on layoutType, not on the picked name, except in the POSMobile and POSOrder case,
    /// where the name MobileLayout2 makes gxu receive true. Several types share one loader; for
    /// example SalesInvoice and POSRetail both use lg, which also gets layoutType.
    /// </summary>
    private void dataReceive(string layoutname)
	{
            switch (this.layoutType)
            {
                case "SalesInvoice":
                case "POSRetail":
                    {
                    lg obj = new lg(this.connString, this.layoutType);
                        this.dataSet = obj.npc();
                        break;
                    }
                case "CR":
                case "POSRetailR":
                    {
                    g obj = new g(this.connString);
                    this.dataSet = obj.vp();
                        break;
                    }
                case "DN":
                case "POSRetailD":
                    {
                    ci obj = new ci(this.connString);
                    this.dataSet = obj.dni();
                        break;
                    }
                case "CN":
                case "POSRetailC":
                    {
                    ew obj = new ew(this.connString);
                    this.dataSet = obj.gsp();
                        break;
                    }
                case "VI":
                    {
                    il obj = new il(this.connString);
                    this.dataSet = obj.kic();
                        break;
                    }
                case "POSMobile":
                case "POSOrder":
                    {
                    if (layoutname.Equals("MobileLayout2"))
                    {
                        fd obj = new fd(this.connString);
                                this.dataSet = obj.gxu(true);
                                break;
                    }

                    fd obj1 = new fd(this.connString);
                        this.dataSet = obj1.gxu();
                        break;
                    }
            case "OrderConfirmation":
                    {
                    DataLoader obj = new DataLoader(this.connString);
                    this.dataSet = obj.dtj();
                        break;
                    }
                case "PO":
                {
                    ReportDataLoader u = new ReportDataLoader(this.connString);
                        this.dataSet = u.BuildDataSet();
                    break;
                    }
                case "SalesInvoiceD":
                    {
                    id obj = new id(this.connString);
                    this.dataSet = obj.kbc();
                    break;
                    }
                case "CRD":
                    {
                    ReportDataSetBuilder obj = new ReportDataSetBuilder(this.connString);
                    this.dataSet = obj.BuildDataSet();
                        break;
                    }
                case "CND":
                    {
                    nm obj = new nm(this.connString);
                    this.dataSet = obj.psj();
                        break;
                    }
                case "VID":
                case "PRI":
                case "LayoutType18":
                    {
                    tc obj = new tc(this.connString);
                    this.dataSet = obj.vmi();
                        break;
                }
        }
    }

	private void Form1_Closing(object sender, FormClosingEventArgs e)
    {
        this.dbClient.CloseConnection();
	}

    /// <summary>
    /// All three export handlers return at once without a selection. Otherwise the path is
    /// StartupPath, then \Layouts\, the name and AppSettings.FileExtension, so the name Invoice1
    /// gives Layouts\Invoice1 plus the extension under the startup folder.
    /// </summary>
    private void openBtn_Click(object sender, EventArgs e)
	{
        if (this.listBox.SelectedIndex == -1)
            return;

        string layoutname = this.listBox.SelectedItem.ToString();

        dataReceive(layoutname);

        ExcelExporter.eem(Application.StartupPath + "\\Layouts\\" + layoutname + AppSettings.FileExtension, this.dataSet);
    }

    private void deleteBtn_Click(object sender, EventArgs e)
	{
        if (this.listBox.SelectedIndex == -1)
            return;

        string layoutname = this.listBox.SelectedItem.ToString();
        dataReceive(layoutname);

        ExcelExporter.eek(Application.StartupPath + "\\Layouts\\" + layoutname + AppSettings.FileExtension, this.dataSet);
	}

    private void newBtn_Click(object sender, EventArgs e)
	{
        if (this.listBox.SelectedIndex == -1)
            return;

        string layoutname = this.listBox.SelectedItem.ToString();
        dataReceive(layoutname);

        ExcelExporter.eel(Application.StartupPath + "\\Layouts\\" + layoutname + AppSettings.FileExtension, this.dataSet);
	}

    private void listBox_DoubleClick(object sender, EventArgs e)
	{
        // Runs the same path as the Delete button, which is also the form's AcceptButton, so Enter
        // does the same. Null sender and arguments are passed because the handler never reads
        // them.
        deleteBtn_Click(null, null);
    }

	protected override void Dispose( bool disposing )
	{
		// Disposes the designer container, which owns imageCollection, before the base form
		// disposes its own resources.
		if( disposing && this.components != null)
				this.components.Dispose();

		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerForm));
		this.listBox = new DevExpress.XtraEditors.ImageListBoxControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.openBtn = new DevExpress.XtraEditors.SimpleButton();
		this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
		this.deleteBtn = new DevExpress.XtraEditors.SimpleButton();
		this.newBtn = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
		this.SuspendLayout();
		// listBox
		this.listBox.ImageList = this.imageCollection;
		this.listBox.Location = new System.Drawing.Point(12, 12);
		this.listBox.Name = "listBox";
		this.listBox.Size = new System.Drawing.Size(234, 228);
		this.listBox.TabIndex = 0;
        this.listBox.DoubleClick += new System.EventHandler(this.listBox_DoubleClick);
		// imageCollection
		this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
		this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
		this.imageCollection.Images.SetKeyName(0, "file_(1).ico");
		this.imageCollection.Images.SetKeyName(1, "file_(2).ico");
		this.imageCollection.Images.SetKeyName(2, "file_(4).ico");
		// openBtn
		this.openBtn.Image = ImageResources.GetImage129();
		this.openBtn.Location = new System.Drawing.Point(254, 80);
		this.openBtn.Name = "openBtn";
		this.openBtn.Size = new System.Drawing.Size(84, 24);
		this.openBtn.TabIndex = 3;
		this.openBtn.Text = "Load";
		this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
		// cancelBtn
		this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelBtn.Image = ImageResources.GetImage158();
		this.cancelBtn.Location = new System.Drawing.Point(254, 216);
		this.cancelBtn.Name = "cancelBtn";
		this.cancelBtn.Size = new System.Drawing.Size(84, 24);
		this.cancelBtn.TabIndex = 4;
		this.cancelBtn.Text = "Cancel";
		// deleteBtn
		this.deleteBtn.Image = ImageResources.GetImage114();
		this.deleteBtn.Location = new System.Drawing.Point(254, 12);
		this.deleteBtn.Name = "deleteBtn";
		this.deleteBtn.Size = new System.Drawing.Size(84, 24);
		this.deleteBtn.TabIndex = 1;
		this.deleteBtn.Text = "Delete";
		this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
		// newBtn
		this.newBtn.Image = ImageResources.GetImage120();
		this.newBtn.Location = new System.Drawing.Point(254, 39);
		this.newBtn.Name = "newBtn";
		this.newBtn.Size = new System.Drawing.Size(84, 24);
		this.newBtn.TabIndex = 2;
		this.newBtn.Text = "Preview";
		this.newBtn.Click += new System.EventHandler(this.newBtn_Click);
		// OpenLayout2
		this.AcceptButton = this.deleteBtn;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cancelBtn;
		this.ClientSize = new System.Drawing.Size(349, 252);
		this.Controls.Add(this.newBtn);
		this.Controls.Add(this.openBtn);
		this.Controls.Add(this.cancelBtn);
		this.Controls.Add(this.deleteBtn);
		this.Controls.Add(this.listBox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "OpenLayout2";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Open";
		this.Load += new System.EventHandler(this.Form1_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
		((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
		this.ResumeLayout(false);

	}
}

/*
 * Builds a data set from a query that receives the lookup editor's value, adds a settings table,
 * and hands the set with a file path to ExcelExporter. Load runs InitializeForm, which sets the
 * report name, passes the lookup editor to configReader and may disable the print button. Print
 * and Process each rebuild the shared reportData through BuildReportData and stop if it comes back
 * empty. They differ only in which ExcelExporter method receives the data set. The path joins the
 * startup folder, a fixed string, reportName and AppSettings.FileExtension in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Npgsql;
using System.Data.Odbc;

#region LookupExportForm
public sealed class LookupExportForm : DevExpress.XtraEditors.XtraForm
{
    #region LookupExportForm Members
    private DataAccess data;

    private AllocationEngine engine;
    /// <summary>
    /// Created once per form and reused by both export buttons; BuildReportData clears its tables
    /// at the start of each run.
    /// </summary>
    private DataSet reportData = new DataSet(StringLookup.alk(-374539040));
    private ConfigReader configReader;
    /// <summary>
    /// Empty until InitializeForm assigns it on Load; both export handlers take the file name part
    /// from here.
    /// </summary>
    private String reportName = String.Empty;

    private IContainer components;

    private SimpleButton closeButton;
    private SimpleButton processButton;
    private LabelControl lookupLabel;
    private SimpleButton printButton;
    private GroupBox filterGroup;
    private LookUpEdit lookupEdit;
    #endregion

    #region LookupExportForm Constructor
    public LookupExportForm()
    {
        InitializeComponent();

        this.data = new DataAccess(ConnectionSettings.MainConnectionString);
        this.engine = new AllocationEngine(ConnectionSettings.MainConnectionString);

        this.configReader = new ConfigReader();
    }
    #endregion

    #region LookupExportForm Methods
    /// ----------------------------------------------------------------
    /// <summary>
    /// InitializeForm
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void InitializeForm()
    {
        this.reportName = StringLookup.alk(-374424751);

        this.configReader.kab(this.lookupEdit);
        // The two checks are independent: a user who is not an administrator, or any user at the
        // Basic license level, gets the print button disabled. This form never sets it back to
        // true, so Process is then the only export left.
        if (AppSettings.IsAdministrator == false)
        {
            this.printButton.Enabled = false;
        }
        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.Basic)
        {
            this.printButton.Enabled = false;
        }
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// BuildReportData
    /// </summary>
    /// <returns>VOID</returns>
    /// ----------------------------------------------------------------
    private void BuildReportData()
    {
        DataTable table;

        String sql = String.Empty;

        Int32 result = 0;

        // Clear the dataset first
        reportData.Tables.Clear();

        #region Generate Data
        // The statement text is joined from up to three pieces: a first piece, an optional middle
        // piece used only when the lookup editor shows text, and a closing piece. With an empty
        // editor only the first and last pieces are joined.
        sql = StringLookup.alk(-374424901);
        if (!this.lookupEdit.Text.Equals(String.Empty))
        {
            sql = sql + StringLookup.alk(-374425040);
        }
        sql = sql + StringLookup.alk(-374424961);
        this.data.uf(sql);
        // EditValue is passed whether or not the editor shows text; only the middle piece above
        // depends on that text.
        this.data.uf(StringLookup.alk(-374573824),
            this.lookupEdit.EditValue);

        table = null;
        result = this.data.uf(StringLookup.alk(-374589596), ref table);
        // On query failure the method returns with the data set left empty, and the callers skip
        // the export.
        if (result > 0)
        {
            MessageBox.Show("The report data could not be loaded.", this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Bind the table
        reportData.Tables.Add(table);
        #endregion

        // REPORT
        #region Generate Report
        table = null;

        // On success the data set ends with two tables: the query result, then the table vpc
        // returns once the builder has received seven pairs, each a StringLookup key with a value
        // read through SettingsLoader.
        ReportBuilder builder = new ReportBuilder();

        builder.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        builder.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        builder.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        builder.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        builder.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        builder.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        builder.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        table = builder.vpc();

        reportData.Tables.Add(table);
        #endregion
        // END REPORT
    }

    #region Events
    /// ----------------------------------------------------------------
    /// <summary>
    /// LookupExportForm_Load
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void LookupExportForm_Load(object sender, EventArgs e)
    {
        this.InitializeForm();
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// PrintButton_Click
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void PrintButton_Click(object sender, EventArgs e)
    {
        #region Print Report
        String name = reportName;
        this.BuildReportData();
        // An empty data set means the query failed and its message box was already shown, so no
        // file path is built.
        if (reportData.Tables.Count == 0)
        {
            return;
        }
        // Process builds the same path from the same parts; the two handlers differ only in
        // calling eem here and eek there.
        ExcelExporter.eem(Application.StartupPath +
            StringLookup.alk(-374482120) +
            name +
            AppSettings.FileExtension, reportData);
        #endregion
        // END PRINT REPORT
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// ProcessButton_Click
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void ProcessButton_Click(object sender, EventArgs e)
    {
        #region Process Report
        String name = reportName;
        this.BuildReportData();
        if (reportData.Tables.Count == 0)
        {
            return;
        }

        ExcelExporter.eek(Application.StartupPath +
            StringLookup.alk(-374482120) +
            name +
            AppSettings.FileExtension, reportData);
        #endregion
        // END PROCESS REPORT
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// CloseButton_Click
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    /// <returns>event</returns>
    /// ----------------------------------------------------------------
    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion
    #endregion

    #region Designer
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout and property initialization are suspended while the controls are created and resumed
    /// at the end. The three buttons sit in a column at x 476, with Close at the bottom; attaching
    /// the Load handler here is what makes InitializeForm run.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LookupExportForm));
        this.closeButton = new SimpleButton();
        this.processButton = new SimpleButton();
        this.lookupLabel = new LabelControl();
        this.printButton = new SimpleButton();
        this.filterGroup = new GroupBox();
        this.lookupEdit = new LookUpEdit();
        this.filterGroup.SuspendLayout();
        ((ISupportInitialize)(this.lookupEdit.Properties)).BeginInit();
        this.SuspendLayout();

        this.closeButton.Image = (Image)resources.GetObject(StringLookup.alk(-374574413));
        this.closeButton.Location = new Point(476, 147);
        this.closeButton.Name = StringLookup.alk(-374574434);
        this.closeButton.Size = new Size(84, 24);
        this.closeButton.TabIndex = 3;
        this.closeButton.Text = StringLookup.alk(-374582789);
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);

        this.processButton.Image = (Image)ImageResources.GetImage120();
        this.processButton.Location = new Point(476, 20);
        this.processButton.Name = StringLookup.alk(-374598785);
        this.processButton.Size = new Size(84, 24);
        this.processButton.TabIndex = 1;
        this.processButton.Text = StringLookup.alk(-374598800);
        this.processButton.Click += new EventHandler(this.ProcessButton_Click);

        this.lookupLabel.Appearance.Options.UseTextOptions = true;
        this.lookupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lookupLabel.AutoSizeMode = LabelAutoSizeMode.None;
        this.lookupLabel.Location = new Point(8, 23);
        this.lookupLabel.Name = StringLookup.alk(-374583815);
        this.lookupLabel.Size = new Size(75, 13);
        this.lookupLabel.TabIndex = 64;
        this.lookupLabel.Text = StringLookup.alk(-374439235);

        this.printButton.Image = (Image)ImageResources.GetImage129();
        this.printButton.Location = new Point(476, 49);
        this.printButton.Name = StringLookup.alk(-374538615);
        this.printButton.Size = new Size(84, 24);
        this.printButton.TabIndex = 2;
        this.printButton.Text = StringLookup.alk(-374538599);
        this.printButton.Click += new EventHandler(this.PrintButton_Click);

        this.filterGroup.Controls.Add(this.lookupEdit);
        this.filterGroup.Controls.Add(this.lookupLabel);
        this.filterGroup.Location = new Point(12, 13);
        this.filterGroup.Name = StringLookup.alk(-374439248);
        this.filterGroup.Size = new Size(447, 158);
        this.filterGroup.TabIndex = 0;
        this.filterGroup.TabStop = false;

        this.lookupEdit.Location = new Point(89, 20);
        this.lookupEdit.Name = StringLookup.alk(-374596907);
        this.lookupEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.lookupEdit.Properties.NullText = String.Empty;
        this.lookupEdit.Size = new Size(123, 20);
        this.lookupEdit.TabIndex = 2;

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(573, 203);
        this.Controls.Add(this.filterGroup);
        this.Controls.Add(this.printButton);
        this.Controls.Add(this.processButton);
        this.Controls.Add(this.closeButton);
        this.Name = StringLookup.alk(-374425184);
        this.Text = StringLookup.alk(-374425206);
        this.Load += new EventHandler(this.LookupExportForm_Load);
        this.filterGroup.ResumeLayout(false);
        ((ISupportInitialize)(this.lookupEdit.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
#endregion

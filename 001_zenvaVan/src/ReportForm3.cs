/*
 * Builds a fixed-width text report for a chosen date range, user, station, shift and sale type,
 * shows it in a read-only preview box, and can send the same rows to a printer port. Printer
 * settings are looked up through DatabaseManager when the form is built and again on each Show
 * click. The printer type picks a 40- or 30-column width and the matching builder. Both builders
 * call GetReportData, which assembles command text from fragments, binds the filter values, runs
 * it through DataAccess and adds one computed column. The built rows stay in the writer field, so
 * Print only works after Show has produced at least one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Dialog form whose state lives in its fields: printer settings from LoadSettings, the last built
/// report in writer, and the filter controls read by GetReportData.
/// </summary>
public sealed class ReportForm3 : XtraForm
{
    /// <summary>
    /// Holds the most recently built report and is replaced on every build. It stays null until
    /// Show has run a builder, which PrintButton_Click checks before printing.
    /// </summary>
    private FixedWidthWriter writer;
    private DataAccess dataAccess;
    /// <summary>
    /// Overwritten from the date editors at the start of GetReportData, so the values set in
    /// InitializeForm only seed the editors.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;
    /// <summary>
    /// Number of blank rows appended after the report body, read from settings; zero or a negative
    /// value adds none.
    /// </summary>
    private int feedLines;
    /// <summary>
    /// Report width in characters: 40 or 30, depending on printer type. It stays at its default of
    /// 0 when the printer type matches neither known value.
    /// </summary>
    private int lineWidth;
    private string printerPort = string.Empty;
    /// <summary>
    /// Connected in the constructor before LoadSettings, which depends on it for every settings
    /// lookup.
    /// </summary>
    private DatabaseManager databaseManager = new DatabaseManager();
    private PermissionChecker permissionChecker;
    private AllocationEngine allocationEngine;
    private string printerType = string.Empty;
    private IContainer components;
    private SimpleButton btnShow;
    private RichTextBox rtbPreview;
    private DateEdit dteTo;
    private DateEdit dteFrom;
    private LabelControl lblFrom;
    private LabelControl lblTo;
    private LabelControl lblUser;
    private ComboBoxEdit cboShift;
    private LabelControl lblShift;
    private SimpleButton btnPrint;
    private ComboBoxEdit cboUser;
    private SimpleButton btnClose;
    private LabelControl lblStation;
    private ComboBoxEdit cboStation;
    private LabelControl lblSaleType;
    private ComboBoxEdit cboSaleType;

    /// <summary>
    /// InitializeComponent must run first so the controls exist; the connection is opened before
    /// LoadSettings, whose lookups go through it.
    /// </summary>
    public ReportForm3()
    {
        this.InitializeComponent();
        this.dataAccess = new DataAccess(ConnectionSettings.ConnectionString);
        this.permissionChecker = new PermissionChecker();
        this.allocationEngine = new AllocationEngine(ConnectionSettings.ConnectionString);
        this.databaseManager.Connect();
        this.LoadSettings();
    }

    /// <summary>
    /// Called from the constructor and again on each Show click, so a settings change takes effect
    /// on the next report without reopening the form.
    /// </summary>
    private void LoadSettings()
    {
        this.printerPort = this.databaseManager.LookupValue(StringLookup.Get(-374543594));
        // Convert.ToInt32 turns a null lookup result into 0 but throws on text that is not a whole
        // number.
        this.feedLines = Convert.ToInt32(this.databaseManager.LookupValue(StringLookup.Get(-374543541)));
        this.printerType = this.databaseManager.LookupValue(StringLookup.Get(-374543648));
        // Only the two known printer types set lineWidth. Any other value leaves the previous
        // width, and ShowButton_Click then builds nothing.
        if (this.printerType.Equals(StringLookup.Get(-374503020)))
        {
            this.lineWidth = 40;
        }
        else if (this.printerType.Equals(StringLookup.Get(-374502914)))
        {
            this.lineWidth = 30;
        }
    }

    /// <summary>
    /// Runs on form Load. It fills the filter controls and sets their defaults before the user can
    /// press Show.
    /// </summary>
    private void InitializeForm()
    {
        ValueConverter.SetupComboBox(this.cboShift);
        ValueConverter.SetupDateEdit(this.dteFrom);
        ValueConverter.SetupDateEdit(this.dteTo);
        // Both bounds start at midnight today. The upper bound then moves forward one day less one
        // millisecond, so the range covers all of today: for example, 00:00:00.000 to
        // 23:59:59.999.
        this.dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        this.dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        this.dateTo = this.dateTo.AddDays(1.0).AddMilliseconds(-1.0);
        this.dteFrom.EditValue = this.dateFrom;
        this.dteTo.EditValue = this.dateTo;
        this.permissionChecker.FillUsers(this.cboUser);
        this.cboUser.EditValue = PermissionChecker.CurrentUser;
        this.allocationEngine.FillStations(this.cboStation);
        // An empty station item is added after the fill so the user can clear the station. An
        // empty station text drops the station filter fragments in GetReportData.
        this.cboStation.Properties.Items.Add(string.Empty);
        this.cboStation.EditValue = AppSettings.StationCode;
        // The user picker is enabled only when the current user equals one specific lookup value.
        // Every other user is fixed to their own name.
        if (PermissionChecker.CurrentUser.Equals(StringLookup.Get(-374859415)))
        {
            this.cboUser.Enabled = true;
        }
        else
        {
            this.cboUser.Enabled = false;
        }
        // Clearing first avoids duplicate entries if this runs again. These three items are the
        // exact values GetReportData compares against to choose a fragment, so the two lists must
        // stay in step.
        this.cboSaleType.Properties.Items.Clear();
        this.cboSaleType.Properties.Items.Add(StringLookup.Get(-374456488));
        this.cboSaleType.Properties.Items.Add(StringLookup.Get(-374577443));
        this.cboSaleType.Properties.Items.Add(StringLookup.Get(-374859395));
        // Defaults to the first sale-type item, which selects the first sale-type fragment in
        // GetReportData.
        this.cboSaleType.EditValue = StringLookup.Get(-374456488);
    }

    /// <summary>
    /// Reads the filters from the controls, builds the command text, runs it, and returns the table
    /// with one extra computed column. Both report builders call it.
    /// </summary>
    private DataTable GetReportData()
    {
        string cmdText = string.Empty;
        DataTable data = null;
        cmdText = string.Empty;
        this.dateFrom = this.dteFrom.DateTime;
        this.dateTo = this.dteTo.DateTime;
        // The command is assembled in two parts. Each part gets the shift and station fragments
        // only when that combo box has text, so empty combo boxes widen the result.
        cmdText = StringLookup.Get(-374859453);
        cmdText += StringLookup.Get(-374859683);
        if (!this.cboShift.Text.Equals(string.Empty))
        {
            cmdText += StringLookup.Get(-374860140);
        }
        if (!this.cboStation.Text.Equals(string.Empty))
        {
            cmdText += StringLookup.Get(-374860046);
        }
        // Exactly one sale-type fragment is appended, chosen by comparing the combo text with the
        // same three lookup values InitializeForm added. Text that matches none appends no
        // fragment.
        if (this.cboSaleType.Text.Equals(StringLookup.Get(-374456488)))
        {
            cmdText += StringLookup.Get(-374426517);
        }
        else if (this.cboSaleType.Text.Equals(StringLookup.Get(-374577443)))
        {
            cmdText += StringLookup.Get(-374426610);
        }
        else if (this.cboSaleType.Text.Equals(StringLookup.Get(-374859395)))
        {
            cmdText += StringLookup.Get(-374426553);
        }
        cmdText += StringLookup.Get(-374571448);
        cmdText += StringLookup.Get(-374860245);
        if (!this.cboShift.Text.Equals(string.Empty))
        {
            cmdText += StringLookup.Get(-374860140);
        }
        if (!this.cboStation.Text.Equals(string.Empty))
        {
            cmdText += StringLookup.Get(-374860046);
        }
        cmdText += StringLookup.Get(-374860516);
        // All five parameters are bound whether or not their fragments were appended, so the
        // command text decides which ones are used.
        this.dataAccess.SetCommand(cmdText);
        this.dataAccess.AddParameter(StringLookup.Get(-374600425), this.dateFrom);
        this.dataAccess.AddParameter(StringLookup.Get(-374600344), this.dateTo);
        this.dataAccess.AddParameter(StringLookup.Get(-374860442), this.cboUser.EditValue);
        this.dataAccess.AddParameter(StringLookup.Get(-374860421), this.cboShift.EditValue);
        this.dataAccess.AddParameter(StringLookup.Get(-374860466), this.cboStation.Text);
        data = null;
        // FillTable reports the row count and fills data through the ref argument.
        int rowCount = this.dataAccess.FillTable(StringLookup.Get(-374410342), ref data);
        // With no rows, the table is returned before the computed column is added. The builders
        // then loop zero times and every total stays 0.
        if (rowCount <= 0)
        {
            return data;
        }
        // Added here, not returned by the query. The builders read it back as the last value in
        // their first block.
        data.Columns.Add(StringLookup.Get(-374355527), typeof(double));
        int index = 0;
        // index runs in step with foreach, so data.Rows[index] is the same row as dw.
        foreach (DataRow dw in data.Rows)
        {
            double num3 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860452)]);
            double num4 = ValueConverter.ToDouble(dw[StringLookup.Get(-374433554)]);
            // The per-row result is (num4 - num3) minus the sum of (num6 - num10), (num7 - num11),
            // num8 and num9.
            double num5 = num4 - num3;
            double num6 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860629)]);
            double num7 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860617)]);
            double num8 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860670)]);
            double num9 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860567)]);
            double num10 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860593)]);
            double num11 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860587)]);
            double num12 = num6 - num10;
            double num13 = num7 - num11;
            double num14 = num5 - (num12 + num13 + num8 + num9);
            // Only a shortfall is stored, as a positive number; any surplus is stored as 0.
            // Example: num3=100 and num4=500 give 400. With num6=150, num10=50, num7=80, num11=30,
            // num8=200 and num9=100, the deductions total 100+50+200+100=450. num14 is then -50,
            // so 50 is stored.
            if (num14 < 0.0)
            {
                data.Rows[index][StringLookup.Get(-374355527)] = Math.Abs(num14);
            }
            else
            {
                data.Rows[index][StringLookup.Get(-374355527)] = 0;
            }
            index++;
        }
        return data;
    }

    /// <summary>
    /// Builds the 40-column layout. Each value row is a 16-character left-aligned label plus a
    /// 24-character right-aligned number, totalling 40, the width LoadSettings sets for this
    /// printer type.
    /// </summary>
    private void BuildWideReport()
    {
        string str = string.Empty;
        int columnCount = this.lineWidth;
        // A new writer per build means Print always sends the most recent report, never one mixed
        // with earlier rows.
        this.writer = new FixedWidthWriter(columnCount);
        this.writer.Clear();
        this.rtbPreview.Clear();
        DataTable myData = this.GetReportData();
        double num3 = 0.0;
        double num4 = 0.0;
        double num5 = 0.0;
        double num6 = 0.0;
        double num7 = 0.0;
        double num8 = 0.0;
        double num9 = 0.0;
        double num10 = 0.0;
        double num11 = 0.0;
        double num12 = 0.0;
        double num13 = 0.0;
        double num14 = 0.0;
        double num17 = 0.0;
        double num18 = 0.0;
        double num19 = 0.0;
        double num20 = 0.0;
        // Each iteration overwrites every variable, so the printed values come from the last row
        // in the table. With no rows they all stay 0.
        foreach (DataRow dw in myData.Rows)
        {
            num3 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860742)]);
            num4 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860452)]);
            num5 = ValueConverter.ToDouble(dw[StringLookup.Get(-374433554)]);
            // num6, num19 and num20 are differences of the row's values and are printed in the
            // last section.
            num6 = num5 - num4;
            num7 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860629)]);
            num8 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860670)]);
            num9 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860617)]);
            num10 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860567)]);
            num11 = ValueConverter.ToDouble(dw[StringLookup.Get(-374478566)]);
            num12 = ValueConverter.ToDouble(dw[StringLookup.Get(-374436600)]);
            num13 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860793)]);
            // This reads the column added in GetReportData. That column exists whenever there are
            // rows to loop over.
            num14 = ValueConverter.ToDouble(dw[StringLookup.Get(-374355527)]);
            num17 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860593)]);
            num18 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860587)]);
            num19 = num7 - num17;
            num20 = num9 - num18;
        }
        str = this.writer.AlignLeft(StringLookup.Get(-374860773), columnCount);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(str, 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // The date range line is prefixed with a label here; the narrow builder drops that label
        // to save width.
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860675) + this.dteFrom.DateTime.ToString(StringLookup.Get(-374436717)) + StringLookup.Get(-374518294) + this.dteTo.DateTime.ToString(StringLookup.Get(-374436717)), columnCount), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860726) + this.cboUser.Text, columnCount), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860713) + this.cboStation.Text, columnCount), 0);
        // A shift line is printed only when a shift is chosen, matching when GetReportData adds
        // the shift filter.
        if (!this.cboShift.Text.Equals(string.Empty))
        {
            this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860892) + this.cboShift.Text, columnCount), 0);
        }
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860879), 0x10) + this.writer.AlignRight(num3.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860901), 0x10) + this.writer.AlignRight(num11.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860827), 0x10) + this.writer.AlignRight(num12.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860849), 0x10) + this.writer.AlignRight(num13.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860839), 0x10) + this.writer.AlignRight(num5.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861021), 0x10) + this.writer.AlignRight(num7.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861043), 0x10) + this.writer.AlignRight(num9.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861033), 0x10) + this.writer.AlignRight(num8.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860959), 0x10) + this.writer.AlignRight(num10.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860981), 0x10) + this.writer.AlignRight(num14.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // Section headings use a 20-character field instead of the 16+24 label/value split.
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374436811), 0x14), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860971), 0x10) + this.writer.AlignRight(num17.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861122), 0x10) + this.writer.AlignRight(num18.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861177), 0x10) + this.writer.AlignRight(num4.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861168), 0x14), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860839), 0x10) + this.writer.AlignRight(num6.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861067), 0x10) + this.writer.AlignRight(num19.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861089), 0x10) + this.writer.AlignRight(num20.ToString(StringLookup.Get(-374582079)), 0x18), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // The print timestamp is left-aligned in the 24-character value column, unlike the
        // numbers, which are right-aligned.
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861271), 0x10) + this.writer.AlignLeft(DateTime.Now.ToString(StringLookup.Get(-374861261)), 0x18), 0);
        // Appends feedLines rows of spaces, each a full line wide, after the report body.
        for (int i = 1; i <= this.feedLines; i++)
        {
            this.writer.AddLine(this.writer.MakeSpaces(columnCount), 0);
        }
        // The preview shows the same rows that PrintReport sends. Each row gets the same suffix
        // from StringLookup in both places.
        ArrayList list = this.writer.GetRows();
        foreach (string str2 in list)
        {
            string text = str2 + StringLookup.Get(-374586144);
            this.rtbPreview.AppendText(text);
        }
    }

    /// <summary>
    /// Same flow as BuildWideReport, but for the 30-column printer. Value rows are a 13-character
    /// label plus a 17-character number. The first block has 11 rows, against 10 in the wide
    /// layout, because num4 is also listed there. The label keys also differ from the wide ones.
    /// </summary>
    private void BuildNarrowReport()
    {
        string str = string.Empty;
        int columnCount = this.lineWidth;
        this.writer = new FixedWidthWriter(columnCount);
        this.writer.Clear();
        this.rtbPreview.Clear();
        DataTable myData = this.GetReportData();
        double num3 = 0.0;
        double num4 = 0.0;
        double num5 = 0.0;
        double num6 = 0.0;
        double num7 = 0.0;
        double num8 = 0.0;
        double num9 = 0.0;
        double num10 = 0.0;
        double num11 = 0.0;
        double num12 = 0.0;
        double num13 = 0.0;
        double num14 = 0.0;
        double num17 = 0.0;
        double num18 = 0.0;
        double num19 = 0.0;
        double num20 = 0.0;
        // As in the wide builder, each pass overwrites the values, so the last row wins; with no
        // rows everything prints as 0.
        foreach (DataRow dw in myData.Rows)
        {
            num3 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860742)]);
            num4 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860452)]);
            num5 = ValueConverter.ToDouble(dw[StringLookup.Get(-374433554)]);
            num6 = num5 - num4;
            num7 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860629)]);
            num8 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860670)]);
            num9 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860617)]);
            num10 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860567)]);
            num11 = ValueConverter.ToDouble(dw[StringLookup.Get(-374478566)]);
            num12 = ValueConverter.ToDouble(dw[StringLookup.Get(-374436600)]);
            num13 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860793)]);
            num14 = ValueConverter.ToDouble(dw[StringLookup.Get(-374355527)]);
            num17 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860593)]);
            num18 = ValueConverter.ToDouble(dw[StringLookup.Get(-374860587)]);
            num19 = num7 - num17;
            num20 = num9 - num18;
        }
        str = this.writer.AlignLeft(StringLookup.Get(-374860773), columnCount);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(str, 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // No leading label on the date range line, so both formatted dates fit in 30 characters.
        this.writer.AddLine(this.writer.AlignLeft(this.dteFrom.DateTime.ToString(StringLookup.Get(-374436717)) + StringLookup.Get(-374518294) + this.dteTo.DateTime.ToString(StringLookup.Get(-374436717)), columnCount), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860726) + this.cboUser.Text, columnCount), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860713) + this.cboStation.Text, columnCount), 0);
        if (!this.cboShift.Text.Equals(string.Empty))
        {
            this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374860892) + this.cboShift.Text, columnCount), 0);
        }
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861282), 13) + this.writer.AlignRight(num3.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861205), 13) + this.writer.AlignRight(num11.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861192), 13) + this.writer.AlignRight(num12.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861243), 13) + this.writer.AlignRight(num13.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861230), 13) + this.writer.AlignRight(num4.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861377), 13) + this.writer.AlignRight(num5.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861428), 13) + this.writer.AlignRight(num7.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861415), 13) + this.writer.AlignRight(num9.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861338), 13) + this.writer.AlignRight(num8.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861325), 13) + this.writer.AlignRight(num10.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861376), 13) + this.writer.AlignRight(num14.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // Headings keep the 20-character field used by the wide layout. On a 30-column line this
        // leaves ten characters unused.
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374436811), 20), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861523), 13) + this.writer.AlignRight(num17.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861510), 13) + this.writer.AlignRight(num18.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861561), 13) + this.writer.AlignRight(num4.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861168), 20), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861377), 13) + this.writer.AlignRight(num6.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861428), 13) + this.writer.AlignRight(num19.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861415), 13) + this.writer.AlignRight(num20.ToString(StringLookup.Get(-374582079)), 0x11), 0);
        this.writer.AddSpacerLine(columnCount, FixedWidthWriter.Alignment.Left, 0);
        // Timestamp row: a 13-character label plus 17 characters of left-aligned date text,
        // totalling the 30-column width.
        this.writer.AddLine(this.writer.AlignLeft(StringLookup.Get(-374861548), 13) + this.writer.AlignLeft(DateTime.Now.ToString(StringLookup.Get(-374861261)), 0x11), 0);
        for (int i = 1; i <= this.feedLines; i++)
        {
            this.writer.AddLine(this.writer.MakeSpaces(columnCount), 0);
        }
        ArrayList list = this.writer.GetRows();
        foreach (string str2 in list)
        {
            string text = str2 + StringLookup.Get(-374586144);
            this.rtbPreview.AppendText(text);
        }
    }

    /// <summary>
    /// Settings are reloaded before choosing a builder. If the printer type matches neither value,
    /// nothing is built and the preview and writer keep their previous contents.
    /// </summary>
    private void ShowButton_Click(object sender, EventArgs e)
    {
        this.LoadSettings();
        if (this.printerType.Equals(StringLookup.Get(-374503020)))
        {
            this.BuildWideReport();
        }
        else if (this.printerType.Equals(StringLookup.Get(-374502914)))
        {
            this.BuildNarrowReport();
        }
    }

    private void Form_Load(object sender, EventArgs e)
    {
        this.InitializeForm();
    }

    /// <summary>
    /// A null writer means Show has not built a report yet. A writer with no rows gets the same
    /// message, so PrintReport runs only when there is something to send.
    /// </summary>
    private void PrintButton_Click(object sender, EventArgs e)
    {
        if (this.writer == null)
        {
            MessageBox.Show(StringLookup.Get(-374861471), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (this.writer.RowCount() <= 0)
        {
            MessageBox.Show(StringLookup.Get(-374861471), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            this.PrintReport();
        }
    }

    /// <summary>
    /// Joins every row, each followed by the same suffix the preview uses, into one string. It then
    /// hands that string to FileWriter in a single call aimed at the configured printer port.
    /// </summary>
    private void PrintReport()
    {
        ArrayList list = this.writer.GetRows();
        string text = string.Empty;
        foreach (string str2 in list)
        {
            text = text + str2 + StringLookup.Get(-374586144);
        }
        FileWriter.WriteText(this.printerPort, text);
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires the Show, Print and Close click handlers and the
    /// Load handler. BeginInit/EndInit calls around the editor properties, and
    /// SuspendLayout/ResumeLayout around the layout, batch the property changes. The shift, user,
    /// station and sale-type boxes have text editing disabled, so their Text can only come from
    /// their item lists. GetReportData relies on this when it compares that text.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(ReportForm3));
        this.btnShow = new SimpleButton();
        this.rtbPreview = new RichTextBox();
        this.dteTo = new DateEdit();
        this.dteFrom = new DateEdit();
        this.lblFrom = new LabelControl();
        this.lblTo = new LabelControl();
        this.lblUser = new LabelControl();
        this.cboShift = new ComboBoxEdit();
        this.lblShift = new LabelControl();
        this.btnPrint = new SimpleButton();
        this.cboUser = new ComboBoxEdit();
        this.btnClose = new SimpleButton();
        this.lblStation = new LabelControl();
        this.cboStation = new ComboBoxEdit();
        this.lblSaleType = new LabelControl();
        this.cboSaleType = new ComboBoxEdit();
        this.dteTo.Properties.VistaTimeProperties.BeginInit();
        this.dteTo.Properties.BeginInit();
        this.dteFrom.Properties.VistaTimeProperties.BeginInit();
        this.dteFrom.Properties.BeginInit();
        this.cboShift.Properties.BeginInit();
        this.cboUser.Properties.BeginInit();
        this.cboStation.Properties.BeginInit();
        this.cboSaleType.Properties.BeginInit();
        base.SuspendLayout();
        this.btnShow.Image = ImageResources.GetImage089();
        this.btnShow.Location = new Point(0x3f, 0x9a);
        this.btnShow.Name = StringLookup.Get(-374861475);
        this.btnShow.Size = new Size(0x54, 0x1d);
        this.btnShow.TabIndex = 10;
        this.btnShow.Text = StringLookup.Get(-374497308);
        this.btnShow.Click += new EventHandler(this.ShowButton_Click);
        this.rtbPreview.BackColor = Color.White;
        this.rtbPreview.Font = new Font(StringLookup.Get(-374546917), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.rtbPreview.Location = new Point(0x1a0, 0x12);
        this.rtbPreview.Margin = new Padding(3, 4, 3, 4);
        this.rtbPreview.Name = StringLookup.Get(-374861651);
        this.rtbPreview.ReadOnly = true;
        this.rtbPreview.Size = new Size(0x13f, 0x128);
        this.rtbPreview.TabIndex = 12;
        this.rtbPreview.Text = string.Empty;
        this.dteTo.EditValue = null;
        this.dteTo.Location = new Point(0x10c, 0x18);
        this.dteTo.Name = StringLookup.Get(-374600461);
        this.dteTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.dteTo.Properties.ValidateOnEnterKey = true;
        this.dteTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteTo.Size = new Size(0x88, 20);
        this.dteTo.TabIndex = 3;
        this.dteFrom.EditValue = null;
        this.dteFrom.Location = new Point(0x63, 0x18);
        this.dteFrom.Name = StringLookup.Get(-374600665);
        this.dteFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.dteFrom.Properties.ValidateOnEnterKey = true;
        this.dteFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteFrom.Size = new Size(0x88, 20);
        this.dteFrom.TabIndex = 1;
        this.lblFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblFrom.Location = new Point(12, 0x1a);
        this.lblFrom.Name = StringLookup.Get(-374584190);
        this.lblFrom.Size = new Size(0x51, 13);
        this.lblFrom.TabIndex = 0;
        this.lblFrom.Text = StringLookup.Get(-374600489);
        this.lblTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTo.Location = new Point(0xec, 0x1b);
        this.lblTo.Name = StringLookup.Get(-374573310);
        this.lblTo.Size = new Size(0x22, 13);
        this.lblTo.TabIndex = 2;
        this.lblTo.Text = StringLookup.Get(-374600511);
        this.lblUser.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblUser.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblUser.Location = new Point(12, 0x35);
        this.lblUser.Name = StringLookup.Get(-374583815);
        this.lblUser.Size = new Size(0x51, 13);
        this.lblUser.TabIndex = 4;
        this.lblUser.Text = StringLookup.Get(-374599169);
        this.cboShift.Location = new Point(0x63, 0x66);
        this.cboShift.Name = StringLookup.Get(-374861664);
        this.cboShift.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.cboShift.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboShift.Size = new Size(0x54, 20);
        this.cboShift.TabIndex = 9;
        this.lblShift.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblShift.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblShift.Location = new Point(12, 0x6a);
        this.lblShift.Name = StringLookup.Get(-374861645);
        this.lblShift.Size = new Size(0x51, 13);
        this.lblShift.TabIndex = 8;
        this.lblShift.Text = StringLookup.Get(-374861690);
        this.btnPrint.Image = ImageResources.GetImage120();
        this.btnPrint.Location = new Point(0x99, 0x9a);
        this.btnPrint.Name = StringLookup.Get(-374598785);
        this.btnPrint.Size = new Size(0x54, 0x1d);
        this.btnPrint.TabIndex = 11;
        this.btnPrint.Text = StringLookup.Get(-374598800);
        this.btnPrint.Click += new EventHandler(this.PrintButton_Click);
        this.cboUser.Location = new Point(0x63, 50);
        this.cboUser.Name = StringLookup.Get(-374427245);
        this.cboUser.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.cboUser.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboUser.Size = new Size(0x54, 20);
        this.cboUser.TabIndex = 5;
        this.btnClose.Image = (Image) manager.GetObject(StringLookup.Get(-374574413));
        this.btnClose.Location = new Point(650, 0x141);
        this.btnClose.Name = StringLookup.Get(-374574434);
        this.btnClose.Size = new Size(0x54, 0x18);
        this.btnClose.TabIndex = 13;
        this.btnClose.Text = StringLookup.Get(-374582789);
        this.btnClose.Click += new EventHandler(this.CloseButton_Click);
        this.lblStation.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblStation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblStation.Location = new Point(12, 0x4f);
        this.lblStation.Name = StringLookup.Get(-374584007);
        this.lblStation.Size = new Size(0x51, 13);
        this.lblStation.TabIndex = 6;
        this.lblStation.Text = StringLookup.Get(-374596341);
        this.cboStation.Location = new Point(0x63, 0x4c);
        this.cboStation.Name = StringLookup.Get(-374596331);
        this.cboStation.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.cboStation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboStation.Properties.ValidateOnEnterKey = true;
        this.cboStation.Size = new Size(0x54, 20);
        this.cboStation.TabIndex = 7;
        this.lblSaleType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblSaleType.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSaleType.Location = new Point(0x17, 0x83);
        this.lblSaleType.Name = StringLookup.Get(-374509856);
        this.lblSaleType.Size = new Size(70, 13);
        this.lblSaleType.TabIndex = 0x30;
        this.lblSaleType.Text = StringLookup.Get(-374427263);
        this.cboSaleType.Location = new Point(0x63, 0x80);
        this.cboSaleType.Name = StringLookup.Get(-374458026);
        this.cboSaleType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.cboSaleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboSaleType.Size = new Size(0x7b, 20);
        this.cboSaleType.TabIndex = 0x31;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x2f2, 0x165);
        base.Controls.Add(this.lblSaleType);
        base.Controls.Add(this.cboSaleType);
        base.Controls.Add(this.lblStation);
        base.Controls.Add(this.cboStation);
        base.Controls.Add(this.btnClose);
        base.Controls.Add(this.cboUser);
        base.Controls.Add(this.btnPrint);
        base.Controls.Add(this.cboShift);
        base.Controls.Add(this.lblShift);
        base.Controls.Add(this.lblUser);
        base.Controls.Add(this.dteTo);
        base.Controls.Add(this.dteFrom);
        base.Controls.Add(this.lblFrom);
        base.Controls.Add(this.lblTo);
        base.Controls.Add(this.rtbPreview);
        base.Controls.Add(this.btnShow);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Icon = (Icon) manager.GetObject(StringLookup.Get(-374584068));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringLookup.Get(-374861672);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-374497308);
        base.Load += new EventHandler(this.Form_Load);
        this.dteTo.Properties.VistaTimeProperties.EndInit();
        this.dteTo.Properties.EndInit();
        this.dteFrom.Properties.VistaTimeProperties.EndInit();
        this.dteFrom.Properties.EndInit();
        this.cboShift.Properties.EndInit();
        this.cboUser.Properties.EndInit();
        this.cboStation.Properties.EndInit();
        this.cboSaleType.Properties.EndInit();
        base.ResumeLayout(false);
    }
}

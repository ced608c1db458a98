/*
 * Shared helpers of the entry forms: converting row and editor values (DBNull-safe), finding,
 * removing and renumbering rows of the working DataTables, line totals, month names, the machine
 * name stamped on saved rows, the wait cursor and the status-bar text and progress. The message
 * and hint texts below are hidden text in the original and are not in the first commit, so they
 * stay empty. The editor-formatting members stand in ValueConverter.Editors.cs.
 * Many members have several names because the callers were renamed file by file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

public partial class ValueConverter
{
    public enum EditMode
    {
        Add, Append, Baru, BillAdd, BillLoad, BillSaved, Browse, Changed, Closed, ClosedByInsertSpecialDiscount,
        ClosedByUser, Delete, Deleted, EDIT, Edit, Edited, Editing, Editor, HoldoUpdate, Idle, Insert, Locked,
        Modified, Modify, NEW, New, None, Open, Posted, Preview, RetrieveAfterSave, Save, Saved, Show, Submitted,
        Update, View, baru, baruStatus, eNew, eNothing, eUpdate, eView, edit, editRec, editRecStandBy, newRec,
        pmy, pmz, pnp, pnq, preview, qcm, qcn, qco, qcp, statusEdit, tdw, tdx, tdy, tdz, uih, uii
    }
    public enum DocumentState { Existing, New, pku, Posted }
    public enum FilterResult { Cancel, Ok, Success }
    public enum SearchScope { Active, All, Default, Inactive, Items, Sales }
    public enum ConvertMode { None, Primary, Secondary }

    // Status, hint, help-topic, report, filter and error texts (hidden text, absent from the first commit).
    public static string AccountTopic = string.Empty, AdjustmentHint = string.Empty,
        AgingReport = string.Empty, AmountHint = string.Empty, AuditReport = string.Empty,
        AuditTopic = string.Empty, BalanceReport = string.Empty, BankReport = string.Empty,
        BatchTopic = string.Empty, ButtonHint = string.Empty, CashReport = string.Empty,
        ChangeHint = string.Empty, ClosedStatusText = string.Empty, ClosingText = string.Empty,
        CodeHint = string.Empty, CodeLockedMessage = string.Empty, CurrencyHint = string.Empty,
        CurrencyTopic = string.Empty, CustomerHint = string.Empty, CustomerTopic = string.Empty,
        DateHint = string.Empty, DaysHint = string.Empty, DeactivatedText = string.Empty,
        DefaultFilter = string.Empty, DefaultHint = string.Empty, DefaultReport = string.Empty,
        DefaultSaveMode = string.Empty, DeletedHint = string.Empty, DiscountHint = string.Empty,
        DiscountPercentHint = string.Empty, DiscountTopic = string.Empty, DocumentFiveText = string.Empty,
        DocumentFourText = string.Empty, DocumentNineText = string.Empty, DocumentOneText = string.Empty,
        DocumentSevenText = string.Empty, DocumentSixText = string.Empty, DocumentTenText = string.Empty,
        DocumentThreeText = string.Empty, DocumentTwoText = string.Empty,
        EntryNotAllowedMessage = string.Empty, EntryTopic = string.Empty, ExtraReport = string.Empty,
        FifthFilter = string.Empty, FilterHint = string.Empty, FirstFilter = string.Empty,
        FourthFilter = string.Empty, GeneralTopic = string.Empty, GridHint = string.Empty,
        HintAccount = string.Empty, HintAmount = string.Empty, HintBillNo = string.Empty,
        HintButton = string.Empty, HintDate = string.Empty, HintDefault = string.Empty,
        HintDeleted = string.Empty, HintGrid = string.Empty, HintIdle = string.Empty,
        HintLookup = string.Empty, HintNote = string.Empty, HintText = string.Empty, IdleHint = string.Empty,
        InterestHint = string.Empty, InvalidCodeText = string.Empty, InvalidEntryMessage = string.Empty,
        InvalidValueText = string.Empty, ItemNotFoundMessage = string.Empty, ItemReport = string.Empty,
        ItemTopic = string.Empty, JournalReport = string.Empty, LateFeeHint = string.Empty,
        LedgerReport = string.Empty, LedgerTopic = string.Empty, LookupHint = string.Empty,
        MainTopic = string.Empty, MemoHint = string.Empty, MsgInvalidCode = string.Empty,
        MsgNotNewRow = string.Empty, NewRowOnlyMessage = string.Empty, NewStatus = string.Empty,
        NotFoundMessage = string.Empty, NoteHint = string.Empty, NumberHint = string.Empty,
        OutputTopic = string.Empty, PaymentHint = string.Empty, PriceTopic = string.Empty,
        PrintHint = string.Empty, PrintPreviewReport = string.Empty, PurchaseReport = string.Empty,
        RateHint = string.Empty, RateTopic = string.Empty, RateTypeHint = string.Empty,
        ReferenceHint = string.Empty, ReportAText = string.Empty, ReportBText = string.Empty,
        ReportCText = string.Empty, ReportDText = string.Empty, ReportEText = string.Empty,
        ReportFText = string.Empty, ReportTopic = string.Empty, ScanRequiredMessage = string.Empty,
        SearchHint = string.Empty, SecondFilter = string.Empty, SettingsReport = string.Empty,
        SettingsTopic = string.Empty, ShippingHint = string.Empty, SpecialTopic = string.Empty,
        StatementReport = string.Empty, StatusButtonHint = string.Empty, StatusDateHint = string.Empty,
        StatusDeleted = string.Empty, StatusGridHint = string.Empty, StatusLocked = string.Empty,
        StatusNormal = string.Empty, StatusNoteHint = string.Empty, StatusNotesHint = string.Empty,
        StatusNumberHint = string.Empty, StatusReadOnly = string.Empty, StatusReady = string.Empty,
        StatusText01 = string.Empty, StatusText02 = string.Empty, StatusText03 = string.Empty,
        StatusText04 = string.Empty, StatusText05 = string.Empty, StatusText06 = string.Empty,
        StatusText07 = string.Empty, StatusText08 = string.Empty, StatusText09 = string.Empty,
        StatusText10 = string.Empty, StatusText11 = string.Empty, StatusText12 = string.Empty,
        StatusText13 = string.Empty, StatusText14 = string.Empty, StatusText15 = string.Empty,
        StatusText16 = string.Empty, StatusText17 = string.Empty, StatusText18 = string.Empty,
        StatusText19 = string.Empty, StatusText20 = string.Empty, StatusText21 = string.Empty,
        StatusTypeHint = string.Empty, StockTopic = string.Empty, SummaryReport = string.Empty,
        SupportTopic = string.Empty, TaxHint = string.Empty, TaxTopic = string.Empty,
        ThirdFilter = string.Empty, TotalHint = string.Empty, TrialReport = string.Empty,
        UnitTopic = string.Empty, VendorTopic = string.Empty, ViewStatus = string.Empty,
        WarehouseStatusText = string.Empty, szq = string.Empty, szv = string.Empty, taf = string.Empty,
        tah = string.Empty, taj = string.Empty, tak = string.Empty, tal = string.Empty, tan = string.Empty,
        tao = string.Empty, tap = string.Empty, taq = string.Empty, tar = string.Empty, tas = string.Empty,
        tat = string.Empty, tau = string.Empty, tav = string.Empty, tax = string.Empty, tba = string.Empty,
        tbd = string.Empty, tbe = string.Empty, tbf = string.Empty, tbg = string.Empty, tbh = string.Empty,
        tbi = string.Empty, tbj = string.Empty, tbk = string.Empty, tbl = string.Empty, tbm = string.Empty,
        tbn = string.Empty, tbo = string.Empty, tbp = string.Empty, tbq = string.Empty, tbw = string.Empty,
        tbz = string.Empty;

    // Columns of the working line tables, named by key as the callers name them.
    static string IdColumn { get { return StringResolver.GetString(-374597164); } }
    static string ParentColumn { get { return StringResolver.GetString(-374801315); } }
    static string LineNoColumn { get { return StringResolver.GetString(-374597320); } }
    static string QuantityColumn { get { return StringResolver.GetString(-374601142); } }
    static string UnitColumn { get { return StringResolver.GetString(-374550112); } }
    static readonly Random random = new Random();

    // ---- values to text ----
    public static string wmh(object value) { return value == null || value is DBNull ? string.Empty : value.ToString(); }
    public static string ToText(object value) { return wmh(value); }
    public static string ToStr(object value) { return wmh(value); }
    public static string yqk(object value) { return wmh(value); }
    public static string DBNullToString(object value) { return wmh(value); }
    public static string ObjectToString(object value) { return wmh(value); }
    public static string ToCode(object value) { return wmh(value); }
    public static string tcb(object value) { return wmh(value); }
    public static string aat(object value) { return wmh(value); }
    public static string aat(string value) { return value.Trim(); }
    /// <summary>Whether a form of that name is open.</summary>
    public static bool IsFormOpen(string name) { return Application.OpenForms[name] != null; }
    // Code <-> text of the payment-type and document-type combos: the combo holds the stored code.
    public static string wly(string text) { return text.Trim(); }
    public static string tcc(string code) { return code.Trim(); }
    public static string tcf(string text) { return text.Trim(); }
    public static string tcg(string code) { return code.Trim(); }
    // Type texts read from import sheets and entry kinds; no mapping is in the first commit.
    public static string abb(string text) { return text.Trim(); }
    public static string abc(string text) { return text.Trim(); }
    public static string abd(string text) { return text.Trim(); }
    /// <summary>Quotes a value for a DataTable.Select filter.</summary>
    public static string tcm(string value) { return value.Replace("'", "''"); }

    // ---- values to numbers ----
    public static double wmi(object value)
    {
        double result;
        if (value == null || value is DBNull) return 0;
        if (value is IConvertible && !(value is string)) return Convert.ToDouble(value);
        return double.TryParse(value.ToString(), out result) ? result : 0;
    }
    public static double ToDouble(object value) { return wmi(value); }
    public static double ToDbl(object value) { return wmi(value); }
    public static double yql(object value) { return wmi(value); }
    public static double DBNullToDouble(object value) { return wmi(value); }
    public static double TextToDouble(object value) { return wmi(value); }
    public static double ToCount(object value) { return wmi(value); }
    public static double ToNumber(object value) { return wmi(value); }
    public static double tcc(object value) { return wmi(value); }
    public static int wmj(object value) { return Convert.ToInt32(wmi(value)); }
    public static int ToInt(object value) { return wmj(value); }
    public static int ToInteger(object value) { return wmj(value); }
    public static int yqm(object value) { return wmj(value); }
    public static bool wmm(object value)
    {
        bool flag;
        if (value is string && bool.TryParse((string)value, out flag)) return flag;
        return value is bool ? (bool)value : wmi(value) != 0;
    }
    public static bool ToBool(object value) { return wmm(value); }
    public static bool ConvertFlag(object value) { return wmm(value); }
    /// <summary>Rounds an amount to the two decimals the amounts are shown with.</summary>
    public static double aas(double value) { return Math.Round(value, 2); }
    /// <summary>The number at the end of a line id (the ids end with the running line count).</summary>
    public static string wlw(string id)
    {
        int start = id.Length;
        while (start > 0 && char.IsDigit(id[start - 1])) start--;
        return start == id.Length ? "0" : id.Substring(start);
    }
    public static string ExtractNumber(string id) { return wlw(id); }
    public static string ExtractSequence(string id) { return wlw(id); }
    public static string DigitsOnly(string id) { return wlw(id); }

    // ---- values to dates ----
    public static DateTime wmg(object value) { return value == null || value is DBNull || value.ToString().Length == 0 ? DateTime.MinValue : Convert.ToDateTime(value); }
    public static DateTime ToDateTime(object value) { return wmg(value); }
    public static DateTime ToDateValue(object value) { return wmg(value); }
    public static DateTime yqj(object value) { return wmg(value); }
    public static DateTime aas(object value) { return wmg(value); }
    public static DateTime tca(object value) { return wmg(value); }
    /// <summary>A date for an editor or a row cell: DBNull when there is none.</summary>
    public static object ToDate(object value) { return value == null || value is DBNull || value.ToString().Length == 0 ? (object)DBNull.Value : Convert.ToDateTime(value); }
    public static object ToDateOrNull(object value) { return ToDate(value); }
    public static object ToShortDate(object value) { return value is DateTime ? ((DateTime)value).Date : value; }

    // ---- images stored as bytes ----
    public static Image wmq(object value) { return value is byte[] ? Image.FromStream(new MemoryStream((byte[])value)) : null; }
    public static Image yqt(object value) { return wmq(value); }
    public static Image yqq(object value) { return wmq(value); }
    public static Image wmn(object value) { return wmq(value); }

    // ---- months ----
    public static string MonthName(int month) { return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month); }
    public static string aat(int month) { return MonthName(month); }
    public static string tcb(int month) { return MonthName(month); }
    /// <summary>The month number (1-12) of a month name; 0 if the text is no month name.</summary>
    public static int ypy(string name)
    {
        for (int month = 1; month <= 12; month++)
            if (string.Equals(MonthName(month), name, StringComparison.CurrentCultureIgnoreCase)) return month;
        return 0;
    }
    public static int wlv(string name) { return ypy(name); }

    // ---- line totals ----
    /// <summary>Quantity times price less four discount percentages, each taken from what is left.</summary>
    public static double tca(double quantity, double price, double discount1, double discount2, double discount3, double discount4)
    {
        return quantity * tcb(1, price, discount1, discount2, discount3, discount4);
    }
    public static double LineTotal(double quantity, double price, double discount1, double discount2, double discount3, double discount4) { return tca(quantity, price, discount1, discount2, discount3, discount4); }
    /// <summary>The unit price after the four discount percentages.</summary>
    public static double tcb(double quantity, double price, double discount1, double discount2, double discount3, double discount4)
    {
        return price * (1 - discount1 / 100) * (1 - discount2 / 100) * (1 - discount3 / 100) * (1 - discount4 / 100);
    }
    /// <summary>Unit cost including the freight shares spread over the quantity.</summary>
    public static double CalculateCost(double cost, double quantity, double freight1, double freight2, double freight3, double freight4)
    {
        return quantity == 0 ? cost : cost + (freight1 + freight2 + freight3 + freight4) / quantity;
    }

    // ---- rows of the working tables ----
    public static DataRow wlz(DataTable table, string column, string value)
    {
        foreach (DataRow row in table.Rows)
            if (row.RowState != DataRowState.Deleted && wmh(row[column]) == value) return row;
        return null;
    }
    public static DataRow FindRow(DataTable table, string column, string value) { return wlz(table, column, value); }
    public static int tca(DataTable table, string column, string value) { DataRow row = wlz(table, column, value); return row == null ? -1 : table.Rows.IndexOf(row); }
    public static int FindRowIndex(DataTable table, string column, string value) { return tca(table, column, value); }
    public static int IndexOfRow(DataTable table, string column, string value) { return tca(table, column, value); }
    public static bool wma(DataTable table, string column, string value) { return wlz(table, column, value) != null; }
    public static bool ContainsValue(DataTable table, string column, string value) { return wma(table, column, value); }
    /// <summary>Index of the first row matching both column values, or -1.</summary>
    public static int FindRow(DataTable table, string column1, string column2, string value1, string value2)
    {
        for (int i = 0; i < table.Rows.Count; i++)
            if (wmh(table.Rows[i][column1]) == value1 && wmh(table.Rows[i][column2]) == value2) return i;
        return -1;
    }
    /// <summary>Reads quantity and unit of the line with the given id; both stay as they are when none matches.</summary>
    public static void tca(DataTable table, string lineId, ref double quantity, ref string unit)
    {
        DataRow row = wlz(table, IdColumn, lineId);
        if (row == null) return;
        quantity = wmi(row[QuantityColumn]);
        unit = wmh(row[UnitColumn]);
    }
    public static void FindValues(DataTable table, string lineId, ref double quantity, ref string unit) { tca(table, lineId, ref quantity, ref unit); }
    public static int tca(DataTable table) { int count = 0; foreach (DataRow row in table.Rows) if (row.RowState != DataRowState.Deleted) count++; return count; }
    public static int CountRows(DataTable table) { return tca(table); }
    public static int RowCount(DataTable table) { return tca(table); }
    public static int MaxLineNumber(DataTable table)
    {
        int max = 0;
        foreach (DataRow row in table.Rows)
            if (row.RowState != DataRowState.Deleted) max = Math.Max(max, wmj(row[LineNoColumn]));
        return max;
    }
    public static int GetMaxLineNumber(DataTable table) { return MaxLineNumber(table); }
    /// <summary>Numbers the lines 1, 2, 3... in their order after a line was removed.</summary>
    public static void wmd(DataTable table)
    {
        int number = 0;
        foreach (DataRow row in table.Rows)
            if (row.RowState != DataRowState.Deleted) row[LineNoColumn] = ++number;
    }
    public static void Renumber(DataTable table) { wmd(table); }
    public static void RenumberLines(DataTable table) { wmd(table); }
    public static void RenumberRows(DataTable table) { wmd(table); }
    public static void ReindexRows(DataTable table) { wmd(table); }
    public static void RefreshTable(DataTable table) { wmd(table); }
    /// <summary>Removes every row whose column holds the value.</summary>
    public static void wmb(DataTable table, string value, string column)
    {
        for (int i = table.Rows.Count - 1; i >= 0; i--)
            if (wmh(table.Rows[i][column]) == value) table.Rows.RemoveAt(i);
    }
    /// <summary>Removes the first row whose column holds the value.</summary>
    public static void tcb(DataTable table, string column, string value) { DataRow row = wlz(table, column, value); if (row != null) table.Rows.Remove(row); }
    /// <summary>Removes the rows that belong to the given line.</summary>
    public static void wme(DataTable table, string lineId) { wmb(table, lineId, ParentColumn); }
    public static void tcb(DataTable table, string lineId) { wme(table, lineId); }
    public static void RemoveRows(DataTable table, string lineId) { wme(table, lineId); }
    public static void RemoveRow(DataTable table, string lineId) { wme(table, lineId); }
    public static void RemoveRowsByKey(DataTable table, string key) { wme(table, key); }
    /// <summary>Removes from table the rows of every link row that belongs to the given line.</summary>
    public static void tca(DataTable table, DataTable links, string lineId)
    {
        foreach (DataRow link in links.Rows)
            if (wmh(link[ParentColumn]) == lineId) wme(table, wmh(link[IdColumn]));
    }
    public static void RemoveLinkedRows(DataTable table, DataTable links, string lineId) { tca(table, links, lineId); }

    // ---- ids and machine ----
    /// <summary>The name of this computer, stamped on saved rows and in line ids.</summary>
    public static string wlr() { return Environment.MachineName; }
    public static string ypt() { return wlr(); }
    public static string GetComputerName() { return wlr(); }
    public static string GetMachineName() { return wlr(); }
    public static string GetTerminalName() { return wlr(); }
    public static string GetWorkstation() { return wlr(); }
    public static string GetCurrentUser() { return wlr(); }
    /// <summary>A random text of letters and digits, used to keep generated line ids apart.</summary>
    public static string tca(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        char[] text = new char[length];
        for (int i = 0; i < length; i++) text[i] = chars[random.Next(chars.Length)];
        return new string(text);
    }
    public static string aas(int length) { return tca(length); }

    // ---- files and programs ----
    public static void yqv(string path) { Process.Start(path); }
    public static void yqu(string path) { yqv(path); }
    public static void OpenFile(string path) { yqv(path); }
    /// <summary>Runs a program with arguments in a folder and waits; returns what it wrote to output and error.</summary>
    public static void aas(string program, string folder, string arguments, ref string output, ref string error)
    {
        ProcessStartInfo info = new ProcessStartInfo(program, arguments);
        info.WorkingDirectory = Directory.Exists(folder) ? folder : Path.GetDirectoryName(folder);
        info.UseShellExecute = false;
        info.CreateNoWindow = true;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        using (Process process = Process.Start(info))
        {
            System.Threading.Tasks.Task<string> errorText = process.StandardError.ReadToEndAsync();
            output = process.StandardOutput.ReadToEnd();
            error = errorText.Result;
            process.WaitForExit();
        }
    }
    public static void tca(string program, string folder, string arguments, ref string output, ref string error) { aas(program, folder, arguments, ref output, ref error); }

    // ---- set-up calls with nothing to set up in the first commit ----
    public static void wlq() { }
    public static void Initialize(uint flags) { }
    public static void tca(uint flags) { }

    // ---- wait cursor ----
    public static void tcb() { Application.UseWaitCursor = true; System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; }
    public static void tcc() { Application.UseWaitCursor = false; System.Windows.Forms.Cursor.Current = Cursors.Default; }
    public static void BeginWait() { tcb(); }
    public static void EndWait() { tcc(); }
    public static void ShowWaitCursor() { tcb(); }
    public static void ShowDefaultCursor() { tcc(); }

    // ---- status bar of the main window ----
    static StatusStrip StatusBar()
    {
        foreach (Form form in Application.OpenForms)
            if (form.IsMdiContainer)
                foreach (Control control in form.Controls)
                    if (control is StatusStrip) return (StatusStrip)control;
        return null;
    }
    /// <summary>Shows a text in the first label of the main window's status bar.</summary>
    public static void wlx(string text)
    {
        StatusStrip bar = StatusBar();
        if (bar == null) return;
        foreach (ToolStripItem item in bar.Items)
            if (item is ToolStripStatusLabel) { item.Text = text; return; }
    }
    public static void ShowStatus(string text) { wlx(text); }
    public static void SetStatus(string text) { wlx(text); }
    public static void SetStatusText(string text) { wlx(text); }
    public static void ShowHint(string text) { wlx(text); }
    public static void SetHelpTopic(string text) { wlx(text); }
    public static void SetActiveReport(string text) { wlx(text); }
    public static void SetFilter(string text) { wlx(text); }
    public static void SetMode(string text) { wlx(text); }
    public static void SetSaveMode(string text) { wlx(text); }
    public static void ApplySaveMode(string text) { wlx(text); }
    /// <summary>Sets the progress bar of the main window's status bar (0-100).</summary>
    public static void wlt(int percent)
    {
        StatusStrip bar = StatusBar();
        if (bar == null) return;
        foreach (ToolStripItem item in bar.Items)
            if (item is ToolStripProgressBar) { ((ToolStripProgressBar)item).Value = Math.Max(0, Math.Min(100, percent)); return; }
    }
    public static void SetProgress(int percent) { wlt(percent); }
    public static void ShowProgress(int percent) { wlt(percent); }
    public static void SetSerialNumber(int percent) { wlt(percent); }
    /// <summary>Progress of step done out of total, placed between the from and to percentages.</summary>
    public static void tca(double total, double done, int from, int to) { wlt(total == 0 ? from : from + (int)((to - from) * done / total)); }
    public static void ReportProgress(double total, double done, int from, int to) { tca(total, done, from, to); }
    public static void StepProgress(double total, double done, int from, int to) { tca(total, done, from, to); }
    public static void UpdateProgress(double total, double done, int from, int to) { tca(total, done, from, to); }
    public static void ShowProgress(double total, double done, int from, int to) { tca(total, done, from, to); }
}

namespace zenvaVan.Base
{
    /// <summary>GridEditorForm (zenvaVan/AraclarUI) names ValueConverter from this namespace; it is the same class.</summary>
    public class ValueConverter : global::ValueConverter
    {
    }
}

/*
 * Builds a receipt as a list of fixed-width text lines from a loaded DataSet, then writes that
 * text once per configured copy on a separate thread. PrintReport copies the settings into fields
 * and picks one of four layout methods. There are two widths, 40 and 32 columns, and each width
 * has a standard and an alternate item format. Every layout method reloads the data from source,
 * puts a new BoundedList in the receipt field and appends its lines in a fixed order: header,
 * dates, cashier, items, totals, adjustments, charges, notes, an optional code block, then feed
 * lines. StartPrinting has to come after PrintReport, because RunPrintJobs and PrintJob only read
 * the receipt field that a layout method has filled. FormatQuantityBreakdown is the one helper
 * that all four layouts share.
 */
using System;

using System.Data;
using System.Collections;
using System.Threading;

/// <summary>
/// Holds the settings that PrintReport reads and the last receipt that was built, which the print
/// thread reads later. The source is fixed by the constructor, so one instance always prints from
/// the same source.
/// </summary>
sealed class ReceiptPrinter
{
    private QueryRunner queryRunner;
    /// <summary>
    /// Every layout method replaces this with a new BoundedList. It stays null until PrintReport
    /// has chosen a layout, and PrintJob reads whatever it holds at the moment each copy is
    /// written.
    /// </summary>
    private BoundedList receipt;

    /// <summary>
    /// Sets how many lines receipt.sae(width) adds at the very end of each layout. Zero or a
    /// negative value adds none.
    /// </summary>
    private int feedLineCount;
    /// <summary>
    /// This is the loop bound in RunPrintJobs. Each copy sends the same receipt text again, and
    /// zero or less sends nothing.
    /// </summary>
    private int printCount;            // banyaknya print
    /// <summary>
    /// Holds only the latest thread. StartPrinting overwrites it without waiting for an earlier
    /// thread to finish.
    /// </summary>
    private Thread printThread;
    /// <summary>
    /// Used only when OutputLog.lxm is non-zero, to build the code line from the timestamp, a
    /// summary value and the code text.
    /// </summary>
    private OutputLog outputLog;

    /// <summary>
    /// Passed to a new DataSetLoader in every layout method, so each receipt reads fresh data from
    /// the same source.
    /// </summary>
    private string source = string.Empty;
    /// <summary>
    /// The named DataSet created here is replaced by the loader's result as soon as any layout
    /// method runs.
    /// </summary>
    private DataSet receiptData = new DataSet(StringTable.goq(-1823365255));

    /// <summary>
    /// Compared with three fixed strings to choose the header alignment, and to decide whether a
    /// znm line is placed above the header.
    /// </summary>
    private string printerDevice = string.Empty;
    /// <summary>
    /// PrintReport sets this from a StringTable entry, not from AppSettings. It then decides
    /// between the standard and the alternate layout.
    /// </summary>
    private string printMode = string.Empty;
    /// <summary>
    /// Only the end of this string is checked, in PrintJob, to decide whether the footer text is
    /// sent after the body.
    /// </summary>
    private string footerOption = string.Empty;
    private string tableOption = string.Empty;
    private string extraOption = string.Empty;
    /// <summary>
    /// Printed after the summary's own note whenever it contains any non-space character.
    /// </summary>
    private string noteText = string.Empty;
    /// <summary>
    /// The first argument of every FileWriter.ptw call, so logo, body and footer all go to the same
    /// target.
    /// </summary>
    private string posId = string.Empty;
    /// <summary>
    /// Used as the label of the fourth adjustment line instead of a StringTable label.
    /// </summary>
    private string otherPaymentLabel = string.Empty;

    /// <summary>
    /// Only stores the source and creates helper objects. No data is loaded and no settings are
    /// read until PrintReport runs.
    /// </summary>
    public ReceiptPrinter(string source)
    {
        queryRunner = new QueryRunner(ConnectionSettings.wgc);
        this.source = source;
        outputLog = new OutputLog();
    }

    /// <summary>
    /// Copies the settings into fields on every call, so a change in AppSettings shows on the next
    /// receipt. It then builds exactly one layout, or none at all.
    /// </summary>
    public void PrintReport()
    {
        posId = AppSettings.ctc;       //pos id
        this.printerDevice = AppSettings.ctd;
        // Convert.ToInt32 turns a null setting into 0, which means no feed lines. If the setting
        // holds text that is not a whole number, it throws before any layout is built.
        this.feedLineCount = Convert.ToInt32(AppSettings.cte);
        this.printCount = Convert.ToInt32(AppSettings.ctf);     // banyaknya print
        this.printMode = StringTable.goq(-1823358179);
        noteText = AppSettings.ctg;
        footerOption = AppSettings.cth;
        tableOption = AppSettings.cti;
        extraOption = AppSettings.ctk;
        otherPaymentLabel = AppSettings.ctu;

        // This value selects the width family: the first match leads to the 40-column layouts and
        // the second to the 32-column ones.
        string businessType = AppSettings.ctl;
        if (businessType.Equals(StringTable.goq(-1823238788)))
        {
            // Within a family, a match here picks the alternate item format. That format puts the
            // item name on the same line as the numbers and always prints both cashier lines
            // instead of following the cashier setting.
            if (printMode.Equals(StringTable.goq(-1823238698)))
            {
                PrintAlternateReceipt();
                return;
            }
            PrintStandardReceipt();
            return;
        }
        // If neither value matches, no layout runs and the receipt field keeps its earlier
        // contents, which is null on a first call.
        if (businessType.Equals(StringTable.goq(-1823238826)))
        {
            if (printMode.Equals(StringTable.goq(-1823238698)))
            {
                PrintNarrowAlternateReceipt();
                return;
            }
            PrintNarrowReceipt();
        }
    }

    /// <summary>
    /// Builds the 40-column standard layout. The item name gets its own line, followed by a numbers
    /// line, plus a second breakdown line when the first quantity field is positive. Lines are
    /// appended in print order, so moving a block here moves it on paper.
    /// </summary>
    public void PrintStandardReceipt()
    {
        string line = string.Empty;
        string text = string.Empty;
        string part = string.Empty;
        string amountText = string.Empty;
        string unitText = string.Empty;
        string breakdown = string.Empty;
        double value = 0d;
        double secondQty = 0d;
        double thirdQty = 0d;
        double fourthQty = 0d;
        double netTotal = 0d;
        double extraTotal = 0d;
        double grandTotal = 0d;
        double quantityTotal = 0d;
        double number;
        int itemCount = 0;
        int discountCount = 0;
        int fontSetting = 0;
        int fontMode = 0;
        int cashierMode = 0;
        int width;
        BoundedList.FontSize headerAlign, bodyAlign;
        string codeText;

        // The data is reloaded on every call. A missing table name makes the Tables lookup return
        // null, which then fails at the first Rows access.
        DataSetLoader loader = new DataSetLoader(source);
        receiptData = loader.LoadDataSet();
        DataTable header = receiptData.Tables[StringTable.goq(-1823094334)];
        DataTable summary = receiptData.Tables[StringTable.goq(-1823328458)];
        DataTable details = receiptData.Tables[StringTable.goq(-1823328707)];

        // banyaknya kolom/jumlah karakter maksimal dlm 1 baris
        width = 40;
        // The same width is passed to the rule and feed calls below. The fixed column widths, such
        // as 30 plus 10 in the date lines, still assume 40, so changing only this value does not
        // keep them in step.
        receipt = new BoundedList(width);
        receipt.sae();

        headerAlign = BoundedList.FontSize.mjp;
        bodyAlign = BoundedList.FontSize.mjp;

        // Only the second device value changes the header alignment. The third device value also
        // appends a znm line at the very top, before the first header line.
        if (this.printerDevice.Equals(StringTable.goq(-1823238893)))
        {
            headerAlign = BoundedList.FontSize.mjp;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238906)))
        {
            headerAlign = BoundedList.FontSize.mkd;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238672)))
        {
            headerAlign = BoundedList.FontSize.mjp;
            line = this.receipt.znm();
            receipt.sae(line, 0);
        }

        // receipt.sae turns the setting into an int, which is mapped to a font mode. Values other
        // than 1, 2 and 3 give mode 0, and setting 3 gives mode 2 here.
        fontSetting = receipt.sae(AppSettings.ctq);
        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 2;
        }
        else
        {
            fontMode = 0;
        }

        // A mode of 1 prints the first cashier field, 2 prints the second, and 3 prints both. Any
        // other value prints neither line.
        cashierMode = receipt.saf(AppSettings.ctt);

        // Header fields always come from row 0, so an empty header table throws
        // IndexOutOfRangeException here.
        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823365116)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, headerAlign, fontMode);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364888)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364920)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        // The fourth header line joins two header fields, each behind a fixed StringTable label.
        line = StringTable.goq(-1823094349) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364952)]) + StringTable.goq(-1823094340) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364987)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        // sae(width) returns a line, which is appended with style 0. The same pair of calls builds
        // the separator before the totals notes and the feed lines at the end.
        line = receipt.sae(width);
        receipt.sae(line, 0);

        //datetime
        DateTime printedAt = Convert.ToDateTime(ValueConverter.aas(summary.Rows[0][StringTable.goq(-1823372230)]));
        // printedAt is parsed once and reused by both date lines and the code block.
        // Convert.ToDateTime throws if the stored value is not a date.
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372220)]);
        part = printedAt.ToString(StringTable.goq(-1823094359));
        // The label and value get 30 columns and the formatted date gets 10, together filling the
        // full 40.
        line = receipt.zno(StringTable.goq(-1823094370) + text, 30) + receipt.saf(part, 10);
        receipt.sae(line, fontMode);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372138)]);
        part = printedAt.ToString(StringTable.goq(-1823372946));
        // The second line uses the same 30 plus 10 split, with another format of the same
        // timestamp.
        line = receipt.zno(StringTable.goq(-1823094392) + text, 30) + receipt.saf(part, 10);
        receipt.sae(line, fontMode);

        ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094662)]);
        // codeText is read here but only used by the code block near the end.
        codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);

        //kasir
        if (cashierMode == 1)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
            line = receipt.zno(StringTable.goq(-1823094700) + text, 49);
            receipt.sae(line, fontMode);
        }
        else if (cashierMode == 2)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
            line = receipt.zno(StringTable.goq(-1823094735) + text, 49);
            receipt.sae(line, fontMode);
        }
        else if (cashierMode == 3)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
            line = receipt.zno(StringTable.goq(-1823094700) + text, 49);
            receipt.sae(line, fontMode);

            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
            line = receipt.zno(StringTable.goq(-1823094735) + text, 49);
            receipt.sae(line, fontMode);
        }

        // The font mode is worked out again for the item section. Only setting 3 differs, using
        // mode 1 here instead of 2.
        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 1;
        }
        else
        {
            fontMode = 0;
        }

        // This mna rule opens the item section, and the same call after the loop closes it.
        receipt.sae(width, BoundedList.LineStyle.mna, fontMode);

        // Each detail row adds one to itemCount and its quantity column to quantityTotal. An empty
        // details table prints only the two rules and a zero count.
        foreach (DataRow row in details.Rows)
        {
            itemCount++;
            text = ValueConverter.yqk(row[StringTable.goq(-1823381987)]);
            unitText = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);

            // print barang
            line = receipt.zno(text, 40);
            receipt.sae(line, 0);

            // The four quantity fields feed the breakdown, but only the first one decides whether
            // the breakdown line is printed.
            value = ValueConverter.yql(row[StringTable.goq(-1823226346)]);
            secondQty = ValueConverter.yql(row[StringTable.goq(-1823094749)]);
            thirdQty = ValueConverter.yql(row[StringTable.goq(-1823094765)]);
            fourthQty = ValueConverter.yql(row[StringTable.goq(-1823094781)]);
            number = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            // All three numbers use the same StringTable format. The quantity is read again below
            // for the total rather than parsed back from this text.
            text = number.ToString(StringTable.goq(-1823358763));
            number = ValueConverter.yql(row[StringTable.goq(-1823381847)]);
            part = number.ToString(StringTable.goq(-1823358763));
            number = ValueConverter.yql(row[StringTable.goq(-1823297940)]);
            amountText = number.ToString(StringTable.goq(-1823358763));

            // Example: rows with quantities 2 and 1.5 give quantityTotal 3.5 and itemCount 2. Both
            // are printed later with plain ToString.
            quantityTotal += ValueConverter.yql(row[StringTable.goq(-1823360828)]);

            // With a positive first quantity, the numbers take one line (11, 6 and 4 columns) and
            // the breakdown and amount take another (23 and 16). Otherwise a single line holds the
            // numbers and the amount, in 14 columns.
            if (value > 0d)
            {
                // Example: quantities 2, 0, 1 and 0 give "2", the separator, then "1". Zero parts
                // are left out.
                breakdown = FormatQuantityBreakdown(value, secondQty, thirdQty, fourthQty);
                line = receipt.zno(part, 11) + StringTable.goq(-1823094541) + receipt.zno(text, 6) + StringTable.goq(-1823355561) + receipt.zno(unitText, 4);
                receipt.sae(line, fontMode);
                line = receipt.zno(StringTable.goq(-1823094535) + breakdown, 23) + StringTable.goq(-1823358931) + receipt.saf(amountText, 16);
                receipt.sae(line, fontMode);
            }
            else
            {
                line = receipt.zno(part, 11) + StringTable.goq(-1823094541) + receipt.zno(text, 6) + StringTable.goq(-1823355561) + receipt.zno(unitText, 4) + StringTable.goq(-1823358931) + receipt.saf(amountText, 14);
                receipt.sae(line, fontMode);
            }
        }

        receipt.sae(width, BoundedList.LineStyle.mna, fontMode);

        // Goes back to the header font mode for the totals and adjustments, so setting 3 uses mode
        // 2 again.
        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 2;
        }
        else
        {
            fontMode = 0;
        }

        // The count, the quantity total and the summary amount share one line. The count and total
        // use default ToString, so 3.5 prints as 3.5 in the current culture, while the amount uses
        // the shared format.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094555)]);
        text = itemCount.ToString();
        part = quantityTotal.ToString();
        line = StringTable.goq(-1823094572) + receipt.zno(text, 5) + StringTable.goq(-1823094591) + receipt.zno(part, 9) + StringTable.goq(-1823355561) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 14);
        receipt.sae(line, fontMode);

        // Each of the four adjustments prints only when it is positive, and each printed one
        // increments discountCount. Zero or negative values leave no line.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094579)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823430160), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823090821)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823094624), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094612)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823348887), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        // The fourth adjustment takes its label from the configured otherPaymentLabel.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094628)]);
        if (value > 0d)
        {
            text = receipt.zno(otherPaymentLabel, 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        // The subtotal line from the net field and a 20-wide mng rule appear only if at least one
        // adjustment was printed. Example: one positive adjustment gives a count of 1 and the
        // block prints, while none gives 0 and it is skipped.
        if (discountCount > 0)
        {
            value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
            text = receipt.zno(StringTable.goq(-1823093900), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            receipt.sae(20, BoundedList.LineStyle.mng, fontMode);
        }

        // The five charges below each print only when positive, and each printed charge is added
        // to extraTotal.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093910)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093931), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823250250)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823366323), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093951)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093968), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093978)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093998), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094015)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823431643), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        // Example: if only two charges of 5 and 10 print, extraTotal is 15. Zero or negative
        // charges add nothing to it.
        netTotal = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
        grandTotal = netTotal + extraTotal;

        // A 20-wide mng rule separates the charges from the final amount line.
        receipt.sae(20, BoundedList.LineStyle.mng, fontMode);
        text = receipt.zno(StringTable.goq(-1823432241), 19);
        line = text + StringTable.goq(-1823358931) + receipt.saf(grandTotal.ToString(StringTable.goq(-1823358763)), 20);
        receipt.sae(line, fontMode);

        // A full-width line, appended with the current font mode, closes the totals before the
        // notes.
        line = receipt.sae(width);
        receipt.sae(line, fontMode);

        // The summary's note prints only if it has non-space characters. The configured note
        // follows under the same test, so both can appear.
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372111)]);
        if (!text.Trim().Equals(string.Empty))
        {
            receipt.sae(text, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
        }

        if (!noteText.Trim().Equals(string.Empty))
        {
            receipt.sae(noteText, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
        }

        // OutputLog.lxm is static, so the code block is on or off for every receipt at once. It is
        // framed by two mna rules, the first always with style 0. Its line comes from
        // outputLog.zgz using the timestamp, a summary value and codeText.
        if (OutputLog.lxm != 0)
        {
            codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
            double codeValue = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823236156)]);
            line = outputLog.zgz(printedAt, codeValue, codeText);
            receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
            receipt.sae(width, BoundedList.LineStyle.mna, fontMode);
        }

        // Feed lines are appended last. With feedLineCount 3, the loop runs for 1, 2 and 3 and
        // adds three lines.
        for (int feed = 1; feed <= feedLineCount; feed++)
        {
            line = receipt.sae(width);
            receipt.sae(line, 0);
        }
    }

    /// <summary>
    /// Same 40-column structure as the standard layout, with two differences. Both cashier lines
    /// are always printed, and each item begins with its name next to the numbers instead of on a
    /// line of its own.
    /// </summary>
    public void PrintAlternateReceipt()
    {
        string line = string.Empty;
        string text = string.Empty;
        string part = string.Empty;
        string amountText = string.Empty;
        string unitText = string.Empty;
        string itemName = string.Empty;
        string breakdown = string.Empty;
        double value = 0d;
        double secondQty = 0d;
        double thirdQty = 0d;
        double fourthQty = 0d;
        double netTotal = 0d;
        double extraTotal = 0d;
        double grandTotal = 0d;
        double quantityTotal = 0d;
        double number;
        int itemCount = 0;
        int discountCount = 0;
        int fontSetting = 0;
        int fontMode = 0;
        int width;
        BoundedList.FontSize headerAlign, bodyAlign;
        string codeText;

        DataSetLoader loader = new DataSetLoader(source);
        receiptData = loader.LoadDataSet();
        DataTable header = receiptData.Tables[StringTable.goq(-1823094334)];
        DataTable summary = receiptData.Tables[StringTable.goq(-1823328458)];
        DataTable details = receiptData.Tables[StringTable.goq(-1823328707)];

        // banyaknya kolom/jumlah karakter maksimal dlm 1 baris
        width = 40;
        receipt = new BoundedList(width);
        receipt.sae();

        headerAlign = BoundedList.FontSize.mjp;
        bodyAlign = BoundedList.FontSize.mjp;

        if (this.printerDevice.Equals(StringTable.goq(-1823238893)))
        {
            headerAlign = BoundedList.FontSize.mjp;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238906)))
        {
            headerAlign = BoundedList.FontSize.mkd;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238672)))
        {
            headerAlign = BoundedList.FontSize.mjp;
            line = this.receipt.znm();
            receipt.sae(line, 0);
        }

        // The same font mapping as the standard layout: setting 3 gives mode 2 for the header and
        // totals and mode 1 for the items.
        fontSetting = receipt.sae(AppSettings.ctq);
        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 2;
        }
        else
        {
            fontMode = 0;
        }

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823365116)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, headerAlign, fontMode);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364888)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364920)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        line = StringTable.goq(-1823094349) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364952)]) + StringTable.goq(-1823094340) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364987)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);

        line = receipt.sae(width);
        receipt.sae(line, 0);

        // Parsed once and shared by the two date lines and the code block. A value that is not a
        // date throws here, before any item is appended.
        DateTime printedAt = Convert.ToDateTime(ValueConverter.aas(summary.Rows[0][StringTable.goq(-1823372230)]));
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372220)]);
        part = printedAt.ToString(StringTable.goq(-1823094359));
        line = receipt.zno(StringTable.goq(-1823094370) + text, 30) + receipt.saf(part, 10);
        receipt.sae(line, fontMode);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372138)]);
        part = printedAt.ToString(StringTable.goq(-1823372946));
        line = receipt.zno(StringTable.goq(-1823094392) + text, 30) + receipt.saf(part, 10);
        receipt.sae(line, fontMode);

        ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094662)]);
        codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);

        //kasir
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
        line = receipt.zno(StringTable.goq(-1823094700) + text, 49);
        receipt.sae(line, fontMode);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
        line = receipt.zno(StringTable.goq(-1823094735) + text, 49);
        receipt.sae(line, fontMode);

        // Only setting 3 changes for the items, dropping from mode 2 to mode 1.
        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 1;
        }
        else
        {
            fontMode = 0;
        }

        receipt.sae(width, BoundedList.LineStyle.mna, fontMode);

        // Counting and summing work as in the standard layout. The item name is read last here
        // because it goes on the numbers line.
        foreach (DataRow row in details.Rows)
        {
            itemCount++;
            value = ValueConverter.yql(row[StringTable.goq(-1823226346)]);
            secondQty = ValueConverter.yql(row[StringTable.goq(-1823094749)]);
            thirdQty = ValueConverter.yql(row[StringTable.goq(-1823094765)]);
            fourthQty = ValueConverter.yql(row[StringTable.goq(-1823094781)]);
            number = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            // Quantity and the second number use plain ToString rather than the shared format, so
            // 3 prints as 3 and 2.5 as 2.5. Only the amount is formatted.
            text = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823381847)]);
            part = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823297940)]);
            amountText = number.ToString(StringTable.goq(-1823358763));
            unitText = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);
            itemName = ValueConverter.yqk(row[StringTable.goq(-1823381987)]);

            quantityTotal += ValueConverter.yql(row[StringTable.goq(-1823360828)]);

            if (value > 0d)
            {
                // print barang dan item_unit
                breakdown = FormatQuantityBreakdown(value, secondQty, thirdQty, fourthQty);
                // The columns are name 11, second number 6, quantity 3 and unit 3. The breakdown
                // line below keeps the 23 plus 16 split of the standard layout.
                line = receipt.zno(itemName, 11) + StringTable.goq(-1823355561) + receipt.zno(part, 6) + StringTable.goq(-1823342920) + receipt.zno(text, 3) + receipt.zno(unitText, 3);
                receipt.sae(line, fontMode);
                line = receipt.zno(StringTable.goq(-1823094535) + breakdown, 23) + StringTable.goq(-1823358931) + receipt.saf(amountText, 16);
                receipt.sae(line, fontMode);
            }
            else
            {
                // print barang dan item_unit
                line = receipt.zno(itemName, 11) + StringTable.goq(-1823355561) + receipt.zno(part, 6) + StringTable.goq(-1823342920) + receipt.zno(text, 3) + receipt.zno(unitText, 3) + StringTable.goq(-1823358931) + receipt.saf(amountText, 14);
                // The single-line form adds the amount in 14 columns after the unit.
                receipt.sae(line, fontMode);
            }
        }

        receipt.sae(width, BoundedList.LineStyle.mna, fontMode);

        if (fontSetting == 1)
        {
            fontMode = 1;
        }
        else if (fontSetting == 2)
        {
            fontMode = 2;
        }
        else if (fontSetting == 3)
        {
            fontMode = 2;
        }
        else
        {
            fontMode = 0;
        }

        // The totals line matches the standard layout, using widths 5, 9 and 14.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094555)]);
        text = itemCount.ToString();
        part = quantityTotal.ToString();
        line = StringTable.goq(-1823094572) + receipt.zno(text, 5) + StringTable.goq(-1823094591) + receipt.zno(part, 9) + StringTable.goq(-1823355561) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 14);
        receipt.sae(line, fontMode);

        // The adjustments follow the same rule as the standard layout: only positive values print,
        // and each one increments discountCount.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094579)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823430160), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823090821)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823094624), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094612)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823348887), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094628)]);
        if (value > 0d)
        {
            text = receipt.zno(otherPaymentLabel, 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            discountCount++;
        }

        if (discountCount > 0)
        {
            value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
            text = receipt.zno(StringTable.goq(-1823093900), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            receipt.sae(20, BoundedList.LineStyle.mng, fontMode);
        }

        // Positive charges print and add to extraTotal, exactly as in the standard layout.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093910)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093931), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823250250)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823366323), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093951)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093968), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093978)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093998), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094015)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823431643), 19);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 20);
            receipt.sae(line, fontMode);
            extraTotal += value;
        }

        netTotal = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
        grandTotal = netTotal + extraTotal;

        // A 20-wide mng rule comes before the final amount line, which uses a 19-column label and
        // a 20-column value.
        receipt.sae(20, BoundedList.LineStyle.mng, fontMode);
        text = receipt.zno(StringTable.goq(-1823432241), 19);
        line = text + StringTable.goq(-1823358931) + receipt.saf(grandTotal.ToString(StringTable.goq(-1823358763)), 20);
        receipt.sae(line, fontMode);

        line = receipt.sae(width);
        receipt.sae(line, fontMode);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372111)]);
        if (!text.Trim().Equals(string.Empty))
        {
            receipt.sae(text, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
        }

        // The configured note prints only when it is not blank after trimming.
        if (!noteText.Trim().Equals(string.Empty))
        {
            receipt.sae(noteText, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
        }

        if (OutputLog.lxm != 0)
        {
            codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
            double codeValue = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823236156)]);
            line = outputLog.zgz(printedAt, codeValue, codeText);
            receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, fontMode);
            receipt.sae(width, BoundedList.LineStyle.mna, fontMode);
        }

        // The same feed loop as the standard layout. A feedLineCount of 0 adds nothing.
        for (int feed = 1; feed <= feedLineCount; feed++)
        {
            line = receipt.sae(width);
            receipt.sae(line, 0);
        }
    }

    /// <summary>
    /// Builds the 32-column standard layout. Every appended line passes 0 where the wide layouts
    /// pass a font mode, and no font setting is read. The item name shares its line with the unit,
    /// and the column widths shrink to fit 32.
    /// </summary>
    public void PrintNarrowReceipt()
    {
        string line = string.Empty;
        string text = string.Empty;
        string part = string.Empty;
        string amountText = string.Empty;
        string breakdown = string.Empty;
        double value = 0d;
        double secondQty = 0d;
        double thirdQty = 0d;
        double fourthQty = 0d;
        double netTotal = 0d;
        double extraTotal = 0d;
        double grandTotal = 0d;
        double quantityTotal = 0d;
        double number;
        int itemCount = 0;
        int discountCount = 0;
        int cashierMode = 0;
        int width;
        BoundedList.FontSize headerAlign, bodyAlign;

        DataSetLoader loader = new DataSetLoader(source);
        receiptData = loader.LoadDataSet();
        DataTable header = receiptData.Tables[StringTable.goq(-1823094334)];
        DataTable summary = receiptData.Tables[StringTable.goq(-1823328458)];
        DataTable details = receiptData.Tables[StringTable.goq(-1823328707)];

        // banyaknya kolom/jumlah karakter maksimal dlm 1 baris
        width = 32;
        // All rules, feeds and sae(width) lines in this method use 32.
        receipt = new BoundedList(width);
        receipt.sae();

        headerAlign = BoundedList.FontSize.mjp;
        bodyAlign = BoundedList.FontSize.mjp;

        // The device check works as in the wide layouts, including the extra znm line at the top
        // for the third device value.
        if (this.printerDevice.Equals(StringTable.goq(-1823238893)))
        {
            headerAlign = BoundedList.FontSize.mjp;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238906)))
        {
            headerAlign = BoundedList.FontSize.mkd;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238672)))
        {
            headerAlign = BoundedList.FontSize.mjp;
            line = this.receipt.znm();
            receipt.sae(line, 0);
        }

        // print header
        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823365116)]);
        // No font setting is read in this family, so even the first header line goes out with 0 as
        // its last argument.
        receipt.sae(line, BoundedList.LineStyle.mmq, headerAlign, 0);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364888)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364920)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = StringTable.goq(-1823094349) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364952)]) + StringTable.goq(-1823094340) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364987)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = receipt.sae(width);
        receipt.sae(line, 0);

        DateTime printedAt = Convert.ToDateTime(ValueConverter.aas(summary.Rows[0][StringTable.goq(-1823372230)]));
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372220)]);
        // Uses a different date format from the wide layouts, split into 24 plus 8, which makes 32
        // columns.
        part = printedAt.ToString(StringTable.goq(-1823243563));
        line = receipt.zno(StringTable.goq(-1823093775) + text, 24) + receipt.saf(part, 8);
        receipt.sae(line, 0);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372138)]);
        part = printedAt.ToString(StringTable.goq(-1823372946));
        line = receipt.zno(StringTable.goq(-1823093763) + text, 24) + receipt.saf(part, 8);
        receipt.sae(line, 0);

        // Kept for the code block at the end, which reads it from here.
        string codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);

        // The cashier choice works as in the wide standard layout, using 28-column lines and
        // shorter StringTable labels.
        cashierMode = receipt.saf(AppSettings.ctt);
        if (cashierMode == 1)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
            line = receipt.zno(StringTable.goq(-1823093783) + text, 28);
            receipt.sae(line, 0);
        }
        else if (cashierMode == 2)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
            line = receipt.zno(StringTable.goq(-1823093803) + text, 28);
            receipt.sae(line, 0);
        }
        else if (cashierMode == 3)
        {
            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
            line = receipt.zno(StringTable.goq(-1823093783) + text, 28);
            receipt.sae(line, 0);

            text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
            line = receipt.zno(StringTable.goq(-1823093803) + text, 28);
            receipt.sae(line, 0);
        }

        // This mna rule, with style 0, opens the item section.
        receipt.sae(width, BoundedList.LineStyle.mna, 0);

        foreach (DataRow row in details.Rows)
        {
            itemCount++;
            text = ValueConverter.yqk(row[StringTable.goq(-1823381987)]);
            part = ValueConverter.yqk(row[StringTable.goq(-1823382004)]);
            // The name takes 25 columns and the unit 7, filling the 32 columns.
            line = receipt.zno(text, 25) + receipt.saf(part, 7);
            receipt.sae(line, 0);

            value = ValueConverter.yql(row[StringTable.goq(-1823226346)]);
            secondQty = ValueConverter.yql(row[StringTable.goq(-1823094749)]);
            thirdQty = ValueConverter.yql(row[StringTable.goq(-1823094765)]);
            fourthQty = ValueConverter.yql(row[StringTable.goq(-1823094781)]);
            number = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            // Quantity and the second number use plain ToString, and only the amount uses the
            // shared format.
            text = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823381847)]);
            part = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823297940)]);
            amountText = number.ToString(StringTable.goq(-1823358763));

            quantityTotal += ValueConverter.yql(row[StringTable.goq(-1823360828)]);

            // With a positive first quantity, the output is a 9 plus 5 numbers line and a 17 plus
            // 14 breakdown line. Otherwise a single line carries the numbers and the amount in 14
            // columns.
            if (value > 0d)
            {
                breakdown = FormatQuantityBreakdown(value, secondQty, thirdQty, fourthQty);
                line = receipt.zno(part, 9) + StringTable.goq(-1823094541) + receipt.zno(text, 5);
                receipt.sae(line, 0);
                line = receipt.zno(StringTable.goq(-1823093823) + breakdown, 17) + StringTable.goq(-1823358931) + receipt.saf(amountText, 14);
                receipt.sae(line, 0);
            }
            else
            {
                line = receipt.zno(part, 9) + StringTable.goq(-1823094541) + receipt.zno(text, 5) + StringTable.goq(-1823358931) + receipt.saf(amountText, 14);
                receipt.sae(line, 0);
            }
        }

        // This rule closes the item section with the same 32 width.
        receipt.sae(width, BoundedList.LineStyle.mna, 0);

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094555)]);
        text = itemCount.ToString();
        part = quantityTotal.ToString();
        // Widths 3, 7 and 12 replace the 5, 9 and 14 used in the wide layouts, with a shorter
        // opening label.
        line = StringTable.goq(-1823093811) + receipt.zno(text, 3) + StringTable.goq(-1823094591) + receipt.zno(part, 7) + StringTable.goq(-1823355561) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 12);
        receipt.sae(line, 0);

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094579)]);
        // Adjustment and charge lines use a 13-column label and an 18-column amount, in place of
        // 19 and 20.
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823430160), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823090821)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823094624), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094612)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823348887), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094628)]);
        if (value > 0d)
        {
            text = receipt.zno(otherPaymentLabel, 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        if (discountCount > 0)
        {
            value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
            text = receipt.zno(StringTable.goq(-1823093900), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            // The rule under the subtotal is 18 wide here instead of 20.
            receipt.sae(18, BoundedList.LineStyle.mng, 0);
        }

        // Charges print and add to extraTotal only when positive, the same as in the other
        // layouts.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093910)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093931), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823250250)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823366323), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093951)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093968), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093978)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093998), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094015)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823431643), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823358763)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        netTotal = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
        grandTotal = netTotal + extraTotal;

        // An 18-wide mng rule comes before the final amount line.
        receipt.sae(18, BoundedList.LineStyle.mng, 0);
        text = receipt.zno(StringTable.goq(-1823432241), 13);
        line = text + StringTable.goq(-1823358931) + receipt.saf(grandTotal.ToString(StringTable.goq(-1823358763)), 18);
        receipt.sae(line, 0);

        line = receipt.sae(width);
        receipt.sae(line, 0);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372111)]);
        // The summary note is checked without Trim here, so a note of only spaces still prints.
        // The configured note below is trimmed before its check.
        if (!text.Equals(string.Empty))
        {
            receipt.sae(text, BoundedList.LineStyle.mmq, bodyAlign, 0);
        }

        if (!noteText.Trim().Equals(string.Empty))
        {
            receipt.sae(noteText, BoundedList.LineStyle.mmq, bodyAlign, 0);
        }

        // The code line uses the codeText read after the date lines.
        if (OutputLog.lxm != 0)
        {
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
            double codeValue = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823236156)]);
            line = outputLog.zgz(printedAt, codeValue, codeText);
            receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
        }

        // Feed lines use the 32 width and style 0.
        for (int feed = 1; feed <= feedLineCount; feed++)
        {
            line = receipt.sae(width);
            receipt.sae(line, 0);
        }
    }

    /// <summary>
    /// Builds the 32-column alternate layout. Both cashier lines always print and the item name
    /// shares a line with the numbers. Every amount uses a second StringTable format instead of the
    /// one the other three layouts share.
    /// </summary>
    public void PrintNarrowAlternateReceipt()
    {
        string line = string.Empty;
        string text = string.Empty;
        string part = string.Empty;
        string amountText = string.Empty;
        string itemName = string.Empty;
        string breakdown = string.Empty;
        double value = 0d;
        double secondQty = 0d;
        double thirdQty = 0d;
        double fourthQty = 0d;
        double netTotal = 0d;
        double extraTotal = 0d;
        double grandTotal = 0d;
        double quantityTotal = 0d;
        double number;
        int itemCount = 0;
        int discountCount = 0;
        int width;
        BoundedList.FontSize headerAlign, bodyAlign;

        DataSetLoader loader = new DataSetLoader(source);
        receiptData = loader.LoadDataSet();
        DataTable header = receiptData.Tables[StringTable.goq(-1823094334)];
        DataTable summary = receiptData.Tables[StringTable.goq(-1823328458)];
        DataTable details = receiptData.Tables[StringTable.goq(-1823328707)];

        // banyaknya kolom/jumlah karakter maksimal dlm 1 baris
        width = 32;
        receipt = new BoundedList(width);
        receipt.sae();

        headerAlign = BoundedList.FontSize.mjp;
        bodyAlign = BoundedList.FontSize.mjp;

        // Header alignment and the optional znm line follow the same three device values as the
        // other layouts.
        if (this.printerDevice.Equals(StringTable.goq(-1823238893)))
        {
            headerAlign = BoundedList.FontSize.mjp;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238906)))
        {
            headerAlign = BoundedList.FontSize.mkd;
        }
        else if (this.printerDevice.Equals(StringTable.goq(-1823238672)))
        {
            headerAlign = BoundedList.FontSize.mjp;
            line = this.receipt.znm();
            receipt.sae(line, 0);
        }

        // print header
        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823365116)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, headerAlign, 0);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364888)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364920)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = StringTable.goq(-1823094349) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364952)]) + StringTable.goq(-1823094340) + ValueConverter.yqk(header.Rows[0][StringTable.goq(-1823364987)]);
        receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);

        line = receipt.sae(width);
        receipt.sae(line, 0);

        // Uses the same narrow date format and 24 plus 8 split as the narrow standard layout.
        DateTime printedAt = Convert.ToDateTime(ValueConverter.aas(summary.Rows[0][StringTable.goq(-1823372230)]));
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372220)]);
        part = printedAt.ToString(StringTable.goq(-1823243563));
        line = receipt.zno(StringTable.goq(-1823093775) + text, 24) + receipt.saf(part, 8);
        receipt.sae(line, 0);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372138)]);
        part = printedAt.ToString(StringTable.goq(-1823372946));
        line = receipt.zno(StringTable.goq(-1823093763) + text, 24) + receipt.saf(part, 8);
        receipt.sae(line, 0);

        string codeText = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823401070)]);

        //kasir
        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094678)]);
        line = receipt.zno(StringTable.goq(-1823093783) + text, 28);
        receipt.sae(line, 0);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823094714)]);
        line = receipt.zno(StringTable.goq(-1823093803) + text, 28);
        receipt.sae(line, 0);

        // A style-0 mna rule opens the item section.
        receipt.sae(width, BoundedList.LineStyle.mna, 0);

        // Each row increments itemCount and adds its quantity to quantityTotal, so an empty table
        // leaves both at zero.
        foreach (DataRow row in details.Rows)
        {
            itemCount++;
            value = ValueConverter.yql(row[StringTable.goq(-1823226346)]);
            secondQty = ValueConverter.yql(row[StringTable.goq(-1823094749)]);
            thirdQty = ValueConverter.yql(row[StringTable.goq(-1823094765)]);
            fourthQty = ValueConverter.yql(row[StringTable.goq(-1823094781)]);
            number = ValueConverter.yql(row[StringTable.goq(-1823360828)]);
            text = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823381847)]);
            part = number.ToString();
            number = ValueConverter.yql(row[StringTable.goq(-1823297940)]);
            // This format string differs from the one the other layouts use. Changing the shared
            // format elsewhere therefore does not affect amounts, totals or adjustments here.
            amountText = number.ToString(StringTable.goq(-1823456956));
            itemName = ValueConverter.yqk(row[StringTable.goq(-1823381987)]);

            quantityTotal += ValueConverter.yql(row[StringTable.goq(-1823360828)]);

            if (value > 0d)
            {
                // print barang dan item_unit
                breakdown = FormatQuantityBreakdown(value, secondQty, thirdQty, fourthQty);
                // The columns are name 8, second number 6 and quantity 3. There is no unit column
                // in this layout.
                line = receipt.zno(itemName, 8) + StringTable.goq(-1823355561) + receipt.zno(part, 6) + StringTable.goq(-1823342920) + receipt.zno(text, 3);
                receipt.sae(line, 0);
                line = receipt.zno(StringTable.goq(-1823093823) + breakdown, 17) + StringTable.goq(-1823358931) + receipt.saf(amountText, 14);
                receipt.sae(line, 0);
            }
            else
            {
                // print barang dan item_unit
                line = receipt.zno(itemName, 8) + StringTable.goq(-1823355561) + receipt.zno(part, 6) + StringTable.goq(-1823342920) + receipt.zno(text, 3) + StringTable.goq(-1823358931) + receipt.saf(amountText, 12);
                // The amount gets 12 columns in the single-line form, compared with 14 in the
                // breakdown line.
                receipt.sae(line, 0);
            }
        }

        receipt.sae(width, BoundedList.LineStyle.mna, 0);

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094555)]);
        text = itemCount.ToString();
        part = quantityTotal.ToString();
        // Uses the narrow 3, 7 and 12 widths, with the total also in this method's own format.
        line = StringTable.goq(-1823093811) + receipt.zno(text, 3) + StringTable.goq(-1823094591) + receipt.zno(part, 7) + StringTable.goq(-1823355561) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 12);
        receipt.sae(line, 0);

        // Only positive adjustments print and count, each with a 13-column label and an 18-column
        // amount.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094579)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823430160), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823090821)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823094624), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094612)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823348887), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094628)]);
        if (value > 0d)
        {
            text = receipt.zno(otherPaymentLabel, 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            discountCount++;
        }

        if (discountCount > 0)
        {
            value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
            text = receipt.zno(StringTable.goq(-1823093900), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            receipt.sae(18, BoundedList.LineStyle.mng, 0);
        }

        // Positive charges print and add to extraTotal, using this layout's format.
        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093910)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093931), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823250250)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823366323), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093951)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093968), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823093978)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823093998), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        value = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823094015)]);
        if (value > 0d)
        {
            text = receipt.zno(StringTable.goq(-1823431643), 13);
            line = text + StringTable.goq(-1823358931) + receipt.saf(value.ToString(StringTable.goq(-1823456956)), 18);
            receipt.sae(line, 0);
            extraTotal += value;
        }

        netTotal = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823091567)]);
        grandTotal = netTotal + extraTotal;

        // An 18-wide mng rule comes before the final amount line.
        receipt.sae(18, BoundedList.LineStyle.mng, 0);
        text = receipt.zno(StringTable.goq(-1823432241), 13);
        line = text + StringTable.goq(-1823358931) + receipt.saf(grandTotal.ToString(StringTable.goq(-1823456956)), 18);
        receipt.sae(line, 0);

        line = receipt.sae(width);
        receipt.sae(line, 0);

        text = ValueConverter.yqk(summary.Rows[0][StringTable.goq(-1823372111)]);
        // As in the narrow standard layout, this test has no Trim, so a note of only spaces
        // prints.
        if (!text.Equals(string.Empty))
        {
            receipt.sae(text, BoundedList.LineStyle.mmq, bodyAlign, 0);
        }

        if (!noteText.Trim().Equals(string.Empty))
        {
            receipt.sae(noteText, BoundedList.LineStyle.mmq, bodyAlign, 0);
        }

        if (OutputLog.lxm != 0)
        {
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
            double codeValue = ValueConverter.yql(summary.Rows[0][StringTable.goq(-1823236156)]);
            line = outputLog.zgz(printedAt, codeValue, codeText);
            receipt.sae(line, BoundedList.LineStyle.mmq, bodyAlign, 0);
            receipt.sae(width, BoundedList.LineStyle.mna, 0);
        }

        // Feed lines are appended last, one for each count up to feedLineCount.
        for (int feed = 1; feed <= feedLineCount; feed++)
        {
            line = receipt.sae(width);
            receipt.sae(line, 0);
        }
    }

    /// <summary>
    /// Starts RunPrintJobs on a new thread and returns at once, so PrintReport must already have
    /// built a receipt. A Thread created this way is a foreground thread, so the process keeps
    /// running until every copy has been written.
    /// </summary>
    public void StartPrinting()
    {
        // Initialize thread and pass method to be run.
        printThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunPrintJobs));
        // Start print process
        printThread.Start();
    }

    /// <summary>
    /// Writes printCount copies one after another. Each copy rebuilds its text from the receipt
    /// field as it is at that moment, so calling PrintReport again during the loop changes the
    /// later copies.
    /// </summary>
    private void RunPrintJobs()
    {
        // proses yang dijalankan paralel dengan thread utama
        for (int count = 1; count <= printCount; count++)
        {
            PrintJob();
        }
    }

    /// <summary>
    /// Joins all receipt lines with a StringTable separator after each one, so the text also ends
    /// with it. The logo, body and footer are then written as separate FileWriter.ptw calls, in
    /// that order. If no layout has run, receipt is null and the first call fails on the print
    /// thread.
    /// </summary>
    private void PrintJob()
    {
        ArrayList lines = receipt.znl();
        string text = string.Empty;
        foreach (string item in lines)
        {
            // Example: lines A and B become A, separator, B, separator.
            text = text + item + StringTable.goq(-1823355094);
        }

        // print logo
        if (AppSettings.ctv)
        {
            // encoder.imn is first given the configured number and then the image, and the text it
            // returns is written ahead of the body.
            ImageEncoder encoder = new ImageEncoder();
            encoder.imn((double)AppSettings.ctw);
            System.Drawing.Image logo = PageCache.FooterImage;
            string logoText = encoder.imn(logo);
            FileWriter.ptw(posId, logoText);
        }

        // isi
        FileWriter.ptw(posId, text);

        // The footer text from FooterBuilder.mog is sent only when the option ends with the fixed
        // string, and always after the body.
        if (footerOption.EndsWith(StringTable.goq(-1823215693)))
        {
            string footer = FooterBuilder.mog();
            FileWriter.ptw(posId, footer);
        }
    }

    /// <summary>
    /// Joins the positive quantities in argument order with a StringTable separator and skips zero
    /// or negative ones. Callers only call it when firstQty is positive, so the result starts with
    /// that quantity. Example: 3, 0, 0 and 1 give "3", the separator, then "1", and four zeros give
    /// an empty string. Values use default ToString, so 1.5 prints as 1.5 in the current culture.
    /// </summary>
    private string FormatQuantityBreakdown(double firstQty, double secondQty, double thirdQty, double fourthQty)
    {
        string result = string.Empty;
        if (firstQty > 0d)
        {
            result += firstQty.ToString();
        }
        if (secondQty > 0d)
        {
            result = result + StringTable.goq(-1823093832) + secondQty.ToString();
        }
        if (thirdQty > 0d)
        {
            result = result + StringTable.goq(-1823093832) + thirdQty.ToString();
        }
        if (fourthQty > 0d)
        {
            result = result + StringTable.goq(-1823093832) + fourthQty.ToString();
        }
        return result;
    }
}

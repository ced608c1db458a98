/*
 * Builds a fixed-width text receipt for one transaction and writes it to an output path once per
 * copy. Dispatch copies printer settings into fields and uses two string comparisons to pick one
 * of four builders. Each builder reloads the data through DataLoader, replaces the shared writer
 * with a new FixedWidthWriter and appends rows in this order: header, sale details, items, totals,
 * payments, change, notes and optional rate text. StartWorker then runs PrintCopies on a new
 * thread, which calls PrintOnce to join the writer's rows and hand them to FileWriter.iar.
 * Dispatch must run first, because the writer, copy count and output path are set only there or in
 * the builders.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;

/// <summary>
/// Carries state from building into printing: Dispatch fills the setting fields, a builder fills
/// the writer, and the print thread later reads both. No locking is done between the caller's
/// thread and that print thread.
/// </summary>
internal sealed class PrinterManager
{
    private DataAccess dataAccess;
    /// <summary>
    /// Passed to a new DataLoader at the start of every builder, so each build reloads the data
    /// instead of reusing dataSet.
    /// </summary>
    private string transactionId = string.Empty;
    /// <summary>
    /// Starts as an empty DataSet named by a StringLookup.alk value. Every builder replaces it with
    /// the result of loader.dtj() and then reads three tables from it by name.
    /// </summary>
    private DataSet dataSet = new DataSet(StringLookup.alk(-374539040));
    /// <summary>
    /// Only the builders assign this, and each creates a new instance. PrintOnce reads the field
    /// again for every copy, so the field is null until some builder has run.
    /// </summary>
    private FixedWidthWriter writer;
    /// <summary>
    /// Every builder compares this against three StringLookup.alk values. Any other value leaves
    /// the title undecorated and adds no setup row.
    /// </summary>
    private string headerMode = string.Empty;
    /// <summary>
    /// Number of blank full-width rows each builder appends at the very end. A value of zero or
    /// less adds none, because the loop starts at 1.
    /// </summary>
    private int feedLines;
    /// <summary>
    /// Upper bound of the loop in PrintCopies. A value below 1 means nothing is written at all.
    /// </summary>
    private int copies;
    /// <summary>
    /// Assigned in Dispatch from a fixed StringLookup.alk value, not from AppSettings. Its
    /// comparison with another fixed value therefore decides the inner branch of Dispatch.
    /// </summary>
    private string layoutMode = string.Empty;
    /// <summary>
    /// PrintOnce tests how this value ends to decide whether a caption is written after the receipt
    /// text.
    /// </summary>
    private string printerOptionA = string.Empty;
    private string printerOptionB = string.Empty;
    private string printerOptionC = string.Empty;
    /// <summary>
    /// Printed centred after the sale notes, but only when it still has content after Trim.
    /// </summary>
    private string footerMessage = string.Empty;
    /// <summary>
    /// Every FileWriter.iar call in PrintOnce writes to this same path: the optional payload, the
    /// receipt text and the optional caption.
    /// </summary>
    private string outputPath = string.Empty;
    /// <summary>
    /// Replaced on each StartWorker call. A thread started earlier is neither joined nor stopped
    /// here, so it keeps running on its own.
    /// </summary>
    private Thread printThread;
    /// <summary>
    /// Produces the closing rate text. Its use is gated by ReportCalculator.RateType, which is
    /// static, so all instances share that switch.
    /// </summary>
    private ReportCalculator calculator;

    /// <summary>
    /// Only stores the id and creates helpers. No settings are read and no data is loaded until
    /// Dispatch and a builder run.
    /// </summary>
    public PrinterManager(string transactionId)
    {
        this.dataAccess = new DataAccess(ConnectionSettings.pnh);
        this.transactionId = transactionId;
        this.calculator = new ReportCalculator();
    }

    /// <summary>
    /// Copies AppSettings values into fields and then selects a builder. The outer test on
    /// AppSettings.bwf chooses between the 40-column builders (alternate or standard) and the
    /// 32-column builders (compact or summary). The inner test on layoutMode chooses between the
    /// two builders of that width.
    /// </summary>
    public void Dispatch()
    {
        string layout;
        this.outputPath = AppSettings.bvx;
        this.headerMode = AppSettings.bvy;
        // Both counts go through Convert.ToInt32. If a setting cannot be converted, the call
        // throws here, no builder runs, and the fields assigned after this point keep their old
        // values.
        this.feedLines = Convert.ToInt32(AppSettings.bvz);
        this.copies = Convert.ToInt32(AppSettings.bwa);
        // This is a constant, so for a given pair of StringLookup.alk values the inner branches
        // below always take the same side.
        this.layoutMode = StringLookup.alk(-374582375);
        this.footerMessage = AppSettings.bwb;
        this.printerOptionA = AppSettings.bwc;
        this.printerOptionB = AppSettings.bwd;
        this.printerOptionC = AppSettings.bwe;
        // layout is assigned inside the condition so the else branch can compare the same value
        // again without reading AppSettings.bwf twice.
        if ((layout = AppSettings.bwf).Equals(StringLookup.alk(-374503020)))
        {
            if (this.layoutMode.Equals(StringLookup.alk(-374503514)))
            {
                this.BuildAlternateReport();
            }
            else
            {
                this.BuildStandardReport();
            }
        }
        else
        {
            // If layout matches neither value, no builder runs and writer keeps whatever an
            // earlier call left in it. A later StartWorker would print that older content.
            if (layout.Equals(StringLookup.alk(-374502914)))
            {
                if (this.layoutMode.Equals(StringLookup.alk(-374503514)))
                {
                    this.BuildCompactReport();
                }
                else
                {
                    this.BuildSummaryReport();
                }
            }
        }
    }

    /// <summary>
    /// Lays out a 40-column receipt in which each item's name gets a row of its own, with price,
    /// quantity and unit on the row below. All header and sale values come from row 0 of their
    /// tables, and every row of the item table becomes an item entry.
    /// </summary>
    public void BuildStandardReport()
    {
        string line = string.Empty;
        string text = string.Empty;
        string value = string.Empty;
        string amountText = string.Empty;
        string discountText = string.Empty;
        string unit = string.Empty;
        double amount = 0.0;
        double discount2 = 0.0;
        double discount3 = 0.0;
        double discount4 = 0.0;
        double totalDue = 0.0;
        double paidTotal = 0.0;
        double change = 0.0;
        int paymentCount = 0;
        int itemCount = 0;
        double quantityTotal = 0.0;
        DataTable headerTable = null;
        DataTable saleTable = null;
        DataTable itemTable = null;
        // A new loader is built for each call, so the receipt reflects the data as it stands when
        // the builder runs.
        DataLoader loader = new DataLoader(this.transactionId);
        this.dataSet = loader.dtj();
        // Tables[name] returns null for a missing table, and the Rows[0] reads below throw
        // IndexOutOfRangeException on an empty header or sale table. Both tables therefore need at
        // least one row.
        headerTable = this.dataSet.Tables[StringLookup.alk(-374436138)];
        saleTable = this.dataSet.Tables[StringLookup.alk(-374410342)];
        itemTable = this.dataSet.Tables[StringLookup.alk(-374410519)];
        int width = 40;
        // A new writer is created with width 40, so rows from any earlier build are dropped before
        // anything is added.
        this.writer = new FixedWidthWriter(width);
        this.writer.Clear();
        FixedWidthWriter.Decoration titleDecoration = FixedWidthWriter.Decoration.None;
        FixedWidthWriter.Decoration bodyDecoration = FixedWidthWriter.Decoration.None;
        // The first and third header modes leave the title plain and the second makes it bold. The
        // third also puts the writer's setup sequence at the top as a style-0 row, ahead of the
        // title.
        if (this.headerMode.Equals(StringLookup.alk(-374502968)))
        {
            titleDecoration = FixedWidthWriter.Decoration.None;
        }
        else
        {
            if (this.headerMode.Equals(StringLookup.alk(-374502955)))
            {
                titleDecoration = FixedWidthWriter.Decoration.Bold;
            }
            else
            {
                if (this.headerMode.Equals(StringLookup.alk(-374503129)))
                {
                    titleDecoration = FixedWidthWriter.Decoration.None;
                    line = this.writer.GetSetupSequence();
                    this.writer.AddLine(line, 0);
                }
            }
        }
        // The size code sets the style passed to most rows. Codes 1 and 2 map to styles 1 and 2,
        // code 3 maps to style 2 in this header block, and every other value maps to 0.
        int sizeCode = 0;
        int style = 0;
        // For example, if ParseCode returns 3, the header and sale details use style 2, the item
        // block switches to style 1, and the totals go back to style 2.
        sizeCode = this.writer.ParseCode(AppSettings.bwk);
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 2;
                }
                else
                {
                    style = 0;
                }
            }
        }
        // The header fields are centred and wrapped to the writer's width. Only the first one gets
        // titleDecoration; bodyDecoration is never changed from None.
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481892)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, titleDecoration, style);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481817)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481799)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        // Combines two header fields, each after its own StringLookup.alk prefix, into one centred
        // row.
        line = StringLookup.alk(-374436315) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481845)]) + StringLookup.alk(-374436296) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481827)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        // A blank row of 40 spaces at style 0 separates the header from the sale details.
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        // The sale date is converted once and reused in three places: the two formatted values
        // below and the BuildText call at the end.
        DateTime saleDate = Convert.ToDateTime(ValueConverter.tca(saleTable.Rows[0][StringLookup.alk(-374597730)]));
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374598395)]);
        value = saleDate.ToString(StringLookup.alk(-374436341));
        // The label and field are padded to 30 columns and the date is right-aligned in 10, which
        // adds up to the 40-column width.
        line = this.writer.AlignLeft(StringLookup.alk(-374436326) + text, 30) + this.writer.AlignRight(value, 10);
        this.writer.AddLine(line, style);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374602704)]);
        value = saleDate.ToString(StringLookup.alk(-374598738));
        line = this.writer.AlignLeft(StringLookup.alk(-374436244) + text, 30) + this.writer.AlignRight(value, 10);
        this.writer.AddLine(line, style);
        // rateKey is read here and held until the rate block near the end, where it goes to
        // BuildText together with the sale date.
        string rateKey = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436226)]);
        ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374539261)]);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436274)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436288) + text, 49);
        this.writer.AddLine(line, style);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436270)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436445) + text, 49);
        this.writer.AddLine(line, style);
        // Style for the item block. It is the same mapping as above except that size code 3 gives
        // style 1 here instead of 2.
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 1;
                }
                else
                {
                    style = 0;
                }
            }
        }
        // A full-width spacer at the current style opens the item block. A matching spacer closes
        // it after the loop.
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        // One entry per item row. With an empty item table no item rows appear, itemCount stays 0,
        // quantityTotal stays 0.0, and the summary row still prints.
        foreach (DataRow dataRow in itemTable.Rows)
        {
            itemCount++;
            // The item name is padded to the full 40 columns and always printed at style 0,
            // whatever the size code.
            text = ValueConverter.wmh(dataRow[StringLookup.alk(-374550571)]);
            unit = ValueConverter.wmh(dataRow[StringLookup.alk(-374550746)]);
            line = this.writer.AlignLeft(text, 40);
            this.writer.AddLine(line, 0);
            // amount holds the row's first discount column. Whether it is positive decides between
            // the two-row and one-row layouts below.
            amount = ValueConverter.wmi(dataRow[StringLookup.alk(-374478566)]);
            discount2 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436427)]);
            discount3 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436475)]);
            discount4 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436459)]);
            double quantity = ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            // Quantity and price use the same StringLookup.alk format string as the line amount,
            // so all three columns share one number format.
            text = quantity.ToString(StringLookup.alk(-374582079));
            double price = ValueConverter.wmi(dataRow[StringLookup.alk(-374550711)]);
            value = price.ToString(StringLookup.alk(-374582079));
            amountText = ValueConverter.wmi(dataRow[StringLookup.alk(-374436379)]).ToString(StringLookup.alk(-374582079));
            // The quantity column is read again and added to the running total that the summary
            // row prints after the loop.
            quantityTotal += ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            // Only a positive first discount selects this branch. A row whose first discount is
            // zero shows no discount text even if its later discount columns are positive, because
            // FormatDiscounts is not called.
            if (amount > 0.0)
            {
                discountText = this.FormatDiscounts(amount, discount2, discount3, discount4);
                string[] parts = new string[5];
                parts[0] = this.writer.AlignLeft(value, 11);
                parts[1] = StringLookup.alk(-374436359);
                parts[2] = this.writer.AlignLeft(text, 6);
                parts[3] = StringLookup.alk(-374584771);
                parts[4] = this.writer.AlignLeft(unit, 4);
                line = string.Concat(parts);
                this.writer.AddLine(line, style);
                // The second row puts the discount list after a prefix, padded to 23 columns, then
                // a separator and the line amount right-aligned in 16.
                line = this.writer.AlignLeft(StringLookup.alk(-374436401) + discountText, 23) + StringLookup.alk(-374582135) + this.writer.AlignRight(amountText, 16);
                this.writer.AddLine(line, style);
            }
            else
            {
                // Without a discount, price, quantity, unit and line amount share one row, with
                // the amount right-aligned in 14 columns after the unit.
                string[] array = new string[7];
                array[0] = this.writer.AlignLeft(value, 11);
                array[1] = StringLookup.alk(-374436359);
                array[2] = this.writer.AlignLeft(text, 6);
                array[3] = StringLookup.alk(-374584771);
                array[4] = this.writer.AlignLeft(unit, 4);
                array[5] = StringLookup.alk(-374582135);
                array[6] = this.writer.AlignRight(amountText, 14);
                line = string.Concat(array);
                this.writer.AddLine(line, style);
            }
        }
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        // Style for the totals block. It uses the header mapping again, so size code 3 returns to
        // style 2.
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 2;
                }
                else
                {
                    style = 0;
                }
            }
        }
        // The summary row shows the item count padded to 5 columns, the summed quantity padded to
        // 9, and a sale amount right-aligned in 14. For example, three items with quantities 2,
        // 1.5 and 1 print 3 and 4.5; the quantity total uses the default double format.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436413)]);
        text = itemCount.ToString();
        value = quantityTotal.ToString();
        string[] summary = new string[6];
        summary[0] = StringLookup.alk(-374436396);
        summary[1] = this.writer.AlignLeft(text, 5);
        summary[2] = StringLookup.alk(-374436569);
        summary[3] = this.writer.AlignLeft(value, 9);
        summary[4] = StringLookup.alk(-374584771);
        summary[5] = this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 14);
        line = string.Concat(summary);
        this.writer.AddLine(line, style);
        // In this first group of three payment columns, each positive value prints a labelled row
        // and increments paymentCount. These values are not added to paidTotal and so do not
        // affect the change.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436549)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374521268), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436600)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436580), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436592)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374574572), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        // If any of the three rows above printed, the same sale column later used as totalDue is
        // shown under its own label, followed by a right-aligned 20-column spacer. With none
        // printed, both are skipped.
        if (paymentCount > 0)
        {
            amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
            text = this.writer.AlignLeft(StringLookup.alk(-374436512), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            this.writer.AddSpacerLine(20, FixedWidthWriter.Alignment.Right, style);
        }
        // In this second group of four columns, each positive value prints a labelled row and is
        // added to paidTotal, which feeds the change calculation.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436530)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436513), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374470581)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374599472), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436525)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436700), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436686)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436730), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        // Change is paidTotal minus totalDue. For example, payments of 50 and 20 against a due of
        // 65.5 give 4.5. If nothing in the second group is positive, the row shows -65.5, because
        // it is printed whatever the sign.
        totalDue = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
        change = paidTotal - totalDue;
        // This spacer comes before the change row on every path, whether or not the first payment
        // group printed anything.
        this.writer.AddSpacerLine(20, FixedWidthWriter.Alignment.Right, style);
        text = this.writer.AlignLeft(StringLookup.alk(-374520061), 19);
        line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(change.ToString(StringLookup.alk(-374582079)), 20);
        this.writer.AddLine(line, style);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, style);
        // The sale notes column is printed centred only if it has content after Trim, so a notes
        // value of only spaces adds nothing.
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374597660)]);
        if (!text.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(text, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        }
        if (!this.footerMessage.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(this.footerMessage, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        }
        // The rate block appears only when the shared RateType is non-zero. Its opening spacer
        // always uses style 0, while the text and the closing spacer use the current style.
        if (ReportCalculator.RateType != 0)
        {
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
            double rateAmount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374432848)]);
            // BuildText receives the sale date read earlier, this rate column and the rateKey read
            // from the sale row.
            line = this.calculator.BuildText(saleDate, rateAmount, rateKey);
            this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        }
        // Appends feedLines blank 40-space rows at style 0 at the very end of the receipt.
        for (int i = 1; i <= this.feedLines; i++)
        {
            line = this.writer.MakeSpaces(width);
            this.writer.AddLine(line, 0);
        }
    }

    /// <summary>
    /// Has the same sections, widths, styles and totals as BuildStandardReport; the differences are
    /// in the item rows. Name, price, quantity and unit share one row instead of the name getting
    /// its own row. Price and quantity use the default ToString instead of the StringLookup.alk
    /// format.
    /// </summary>
    public void BuildAlternateReport()
    {
        string line = string.Empty;
        string text = string.Empty;
        string value = string.Empty;
        string amountText = string.Empty;
        string discountText = string.Empty;
        string unit = string.Empty;
        string itemName = string.Empty;
        double amount = 0.0;
        double discount2 = 0.0;
        double discount3 = 0.0;
        double discount4 = 0.0;
        double totalDue = 0.0;
        double paidTotal = 0.0;
        double change = 0.0;
        int paymentCount = 0;
        int itemCount = 0;
        double quantityTotal = 0.0;
        DataTable headerTable = null;
        DataTable saleTable = null;
        DataTable itemTable = null;
        DataLoader loader = new DataLoader(this.transactionId);
        this.dataSet = loader.dtj();
        // The same three tables are read as in the standard builder, so the same rule holds: the
        // header and sale tables each need a row 0.
        headerTable = this.dataSet.Tables[StringLookup.alk(-374436138)];
        saleTable = this.dataSet.Tables[StringLookup.alk(-374410342)];
        itemTable = this.dataSet.Tables[StringLookup.alk(-374410519)];
        int width = 40;
        this.writer = new FixedWidthWriter(width);
        this.writer.Clear();
        FixedWidthWriter.Decoration titleDecoration = FixedWidthWriter.Decoration.None;
        FixedWidthWriter.Decoration bodyDecoration = FixedWidthWriter.Decoration.None;
        if (this.headerMode.Equals(StringLookup.alk(-374502968)))
        {
            titleDecoration = FixedWidthWriter.Decoration.None;
        }
        else
        {
            if (this.headerMode.Equals(StringLookup.alk(-374502955)))
            {
                titleDecoration = FixedWidthWriter.Decoration.Bold;
            }
            else
            {
                if (this.headerMode.Equals(StringLookup.alk(-374503129)))
                {
                    titleDecoration = FixedWidthWriter.Decoration.None;
                    line = this.writer.GetSetupSequence();
                    this.writer.AddLine(line, 0);
                }
            }
        }
        int sizeCode = 0;
        int style = 0;
        // The same mapping from size code to style as the standard builder, including the switch
        // to style 1 for code 3 in the item block further down.
        sizeCode = this.writer.ParseCode(AppSettings.bwk);
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 2;
                }
                else
                {
                    style = 0;
                }
            }
        }
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481892)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, titleDecoration, style);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481817)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481799)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        line = StringLookup.alk(-374436315) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481845)]) + StringLookup.alk(-374436296) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481827)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        DateTime saleDate = Convert.ToDateTime(ValueConverter.tca(saleTable.Rows[0][StringLookup.alk(-374597730)]));
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374598395)]);
        value = saleDate.ToString(StringLookup.alk(-374436341));
        line = this.writer.AlignLeft(StringLookup.alk(-374436326) + text, 30) + this.writer.AlignRight(value, 10);
        this.writer.AddLine(line, style);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374602704)]);
        value = saleDate.ToString(StringLookup.alk(-374598738));
        line = this.writer.AlignLeft(StringLookup.alk(-374436244) + text, 30) + this.writer.AlignRight(value, 10);
        this.writer.AddLine(line, style);
        // rateKey comes from the same sale column as in the standard builder.
        string rateKey = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436226)]);
        ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374539261)]);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436274)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436288) + text, 49);
        this.writer.AddLine(line, style);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436270)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436445) + text, 49);
        this.writer.AddLine(line, style);
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 1;
                }
                else
                {
                    style = 0;
                }
            }
        }
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        // Each item produces one row, or two when a first discount is present. No separate name
        // row is printed.
        foreach (DataRow dataRow in itemTable.Rows)
        {
            itemCount++;
            amount = ValueConverter.wmi(dataRow[StringLookup.alk(-374478566)]);
            discount2 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436427)]);
            discount3 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436475)]);
            discount4 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436459)]);
            double quantity = ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            // The default ToString uses the current culture with no fixed decimals, so 2.5 prints
            // as "2.5" and 3 as "3". What happens to values wider than the 3- or 6-column fields
            // is decided by AlignLeft.
            text = quantity.ToString();
            double price = ValueConverter.wmi(dataRow[StringLookup.alk(-374550711)]);
            value = price.ToString();
            amountText = ValueConverter.wmi(dataRow[StringLookup.alk(-374436379)]).ToString(StringLookup.alk(-374582079));
            unit = ValueConverter.wmh(dataRow[StringLookup.alk(-374550746)]);
            itemName = ValueConverter.wmh(dataRow[StringLookup.alk(-374550571)]);
            quantityTotal += ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            // With a discount, the first row holds the name padded to 11, the price to 6, the
            // quantity to 3 and the unit to 3. The second row matches the standard builder's
            // discount row.
            if (amount > 0.0)
            {
                discountText = this.FormatDiscounts(amount, discount2, discount3, discount4);
                string[] parts = new string[6];
                parts[0] = this.writer.AlignLeft(itemName, 11);
                parts[1] = StringLookup.alk(-374584771);
                parts[2] = this.writer.AlignLeft(value, 6);
                parts[3] = StringLookup.alk(-374572859);
                parts[4] = this.writer.AlignLeft(text, 3);
                parts[5] = this.writer.AlignLeft(unit, 3);
                line = string.Concat(parts);
                this.writer.AddLine(line, style);
                line = this.writer.AlignLeft(StringLookup.alk(-374436401) + discountText, 23) + StringLookup.alk(-374582135) + this.writer.AlignRight(amountText, 16);
                this.writer.AddLine(line, style);
            }
            else
            {
                // Without a discount, the same four fields are followed by a separator and the
                // line amount right-aligned in 14.
                string[] array = new string[8];
                array[0] = this.writer.AlignLeft(itemName, 11);
                array[1] = StringLookup.alk(-374584771);
                array[2] = this.writer.AlignLeft(value, 6);
                array[3] = StringLookup.alk(-374572859);
                array[4] = this.writer.AlignLeft(text, 3);
                array[5] = this.writer.AlignLeft(unit, 3);
                array[6] = StringLookup.alk(-374582135);
                array[7] = this.writer.AlignRight(amountText, 14);
                line = string.Concat(array);
                this.writer.AddLine(line, style);
            }
        }
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        if (sizeCode == 1)
        {
            style = 1;
        }
        else
        {
            if (sizeCode == 2)
            {
                style = 2;
            }
            else
            {
                if (sizeCode == 3)
                {
                    style = 2;
                }
                else
                {
                    style = 0;
                }
            }
        }
        // The summary and payment rows below match the standard builder exactly, using 19-column
        // labels and 20-column right-aligned values.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436413)]);
        text = itemCount.ToString();
        value = quantityTotal.ToString();
        string[] summary = new string[6];
        summary[0] = StringLookup.alk(-374436396);
        summary[1] = this.writer.AlignLeft(text, 5);
        summary[2] = StringLookup.alk(-374436569);
        summary[3] = this.writer.AlignLeft(value, 9);
        summary[4] = StringLookup.alk(-374584771);
        summary[5] = this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 14);
        line = string.Concat(summary);
        this.writer.AddLine(line, style);
        // Again, the first three payment columns only add to paymentCount, and the last four feed
        // paidTotal.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436549)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374521268), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436600)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436580), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436592)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374574572), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paymentCount++;
        }
        if (paymentCount > 0)
        {
            amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
            text = this.writer.AlignLeft(StringLookup.alk(-374436512), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            this.writer.AddSpacerLine(20, FixedWidthWriter.Alignment.Right, style);
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436530)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436513), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374470581)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374599472), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436525)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436700), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436686)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436730), 19);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 20);
            this.writer.AddLine(line, style);
            paidTotal += amount;
        }
        // Change is worked out as in the standard builder, paidTotal minus the total-due column.
        // It can be negative, and it is printed either way.
        totalDue = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
        change = paidTotal - totalDue;
        this.writer.AddSpacerLine(20, FixedWidthWriter.Alignment.Right, style);
        text = this.writer.AlignLeft(StringLookup.alk(-374520061), 19);
        line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(change.ToString(StringLookup.alk(-374582079)), 20);
        this.writer.AddLine(line, style);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, style);
        // As in the standard builder, notes made only of spaces are skipped because of the Trim.
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374597660)]);
        if (!text.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(text, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        }
        if (!this.footerMessage.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(this.footerMessage, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
        }
        // Same rate block as in the standard builder, so RateType is checked at build time, not at
        // print time.
        if (ReportCalculator.RateType != 0)
        {
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
            double rateAmount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374432848)]);
            line = this.calculator.BuildText(saleDate, rateAmount, rateKey);
            this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, style);
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, style);
        }
        // The trailing feed rows are added here.
        for (int i = 1; i <= this.feedLines; i++)
        {
            line = this.writer.MakeSpaces(width);
            this.writer.AddLine(line, 0);
        }
    }

    /// <summary>
    /// A 32-column layout selected when AppSettings.bwf matches the second value and layoutMode
    /// does not match. Every row uses style 0 and AppSettings.bwk is never parsed, so the size
    /// setting has no effect on this layout.
    /// </summary>
    public void BuildSummaryReport()
    {
        string line = string.Empty;
        string text = string.Empty;
        string value = string.Empty;
        string amountText = string.Empty;
        string discountText = string.Empty;
        double amount = 0.0;
        double discount2 = 0.0;
        double discount3 = 0.0;
        double discount4 = 0.0;
        double totalDue = 0.0;
        double paidTotal = 0.0;
        double change = 0.0;
        int paymentCount = 0;
        int itemCount = 0;
        double quantityTotal = 0.0;
        DataTable headerTable = null;
        DataTable saleTable = null;
        DataTable itemTable = null;
        DataLoader loader = new DataLoader(this.transactionId);
        this.dataSet = loader.dtj();
        headerTable = this.dataSet.Tables[StringLookup.alk(-374436138)];
        saleTable = this.dataSet.Tables[StringLookup.alk(-374410342)];
        itemTable = this.dataSet.Tables[StringLookup.alk(-374410519)];
        // Width 32 sets the writer's wrap width. The padded fields below are sized to add up to
        // 32, for example 24 + 8 and 25 + 7.
        int width = 32;
        this.writer = new FixedWidthWriter(width);
        this.writer.Clear();
        FixedWidthWriter.Decoration titleDecoration = FixedWidthWriter.Decoration.None;
        FixedWidthWriter.Decoration bodyDecoration = FixedWidthWriter.Decoration.None;
        if (this.headerMode.Equals(StringLookup.alk(-374502968)))
        {
            titleDecoration = FixedWidthWriter.Decoration.None;
        }
        else
        {
            if (this.headerMode.Equals(StringLookup.alk(-374502955)))
            {
                titleDecoration = FixedWidthWriter.Decoration.Bold;
            }
            else
            {
                if (this.headerMode.Equals(StringLookup.alk(-374503129)))
                {
                    titleDecoration = FixedWidthWriter.Decoration.None;
                    line = this.writer.GetSetupSequence();
                    this.writer.AddLine(line, 0);
                }
            }
        }
        // Header rows are centred and wrapped at 32 columns, always at style 0. As in the
        // 40-column builders, only the title uses titleDecoration.
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481892)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, titleDecoration, 0);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481817)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481799)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = StringLookup.alk(-374436315) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481845)]) + StringLookup.alk(-374436296) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481827)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        DateTime saleDate = Convert.ToDateTime(ValueConverter.tca(saleTable.Rows[0][StringLookup.alk(-374597730)]));
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374598395)]);
        // Here the date uses a different format string from the 40-column builders. The label and
        // field take 24 columns and the date is right-aligned in 8.
        value = saleDate.ToString(StringLookup.alk(-374436717));
        line = this.writer.AlignLeft(StringLookup.alk(-374436636) + text, 24) + this.writer.AlignRight(value, 8);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374602704)]);
        value = saleDate.ToString(StringLookup.alk(-374598738));
        // The second sale row prints only the labelled field, padded to 28. No date is attached to
        // it.
        line = this.writer.AlignLeft(StringLookup.alk(-374436616) + text, 28);
        this.writer.AddLine(line, 0);
        // rateKey is taken from a different sale column than in the 40-column builders: -374539261
        // instead of -374436226.
        string rateKey = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374539261)]);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436274)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436660) + text, 28);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436270)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436672) + text, 28);
        this.writer.AddLine(line, 0);
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        // Each item starts with a row of the name in 25 columns and the unit right-aligned in 7,
        // which together fill the 32-column width.
        foreach (DataRow dataRow in itemTable.Rows)
        {
            itemCount++;
            text = ValueConverter.wmh(dataRow[StringLookup.alk(-374550571)]);
            value = ValueConverter.wmh(dataRow[StringLookup.alk(-374550746)]);
            line = this.writer.AlignLeft(text, 25) + this.writer.AlignRight(value, 7);
            this.writer.AddLine(line, 0);
            amount = ValueConverter.wmi(dataRow[StringLookup.alk(-374478566)]);
            discount2 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436427)]);
            discount3 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436475)]);
            discount4 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436459)]);
            double quantity = ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            text = quantity.ToString();
            double price = ValueConverter.wmi(dataRow[StringLookup.alk(-374550711)]);
            value = price.ToString();
            amountText = ValueConverter.wmi(dataRow[StringLookup.alk(-374436379)]).ToString(StringLookup.alk(-374582079));
            quantityTotal += ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            // With a first discount, price (9) and quantity (5) go on the second row. The discount
            // list is padded to 17 and the line amount right-aligned in 14 on a third row.
            if (amount > 0.0)
            {
                discountText = this.FormatDiscounts(amount, discount2, discount3, discount4);
                line = this.writer.AlignLeft(value, 9) + StringLookup.alk(-374436359) + this.writer.AlignLeft(text, 5);
                this.writer.AddLine(line, 0);
                line = this.writer.AlignLeft(StringLookup.alk(-374436652) + discountText, 17) + StringLookup.alk(-374582135) + this.writer.AlignRight(amountText, 14);
                this.writer.AddLine(line, 0);
            }
            else
            {
                // Without a discount, price, quantity and the line amount (right-aligned in 14)
                // share the row under the name.
                string[] array = new string[5];
                array[0] = this.writer.AlignLeft(value, 9);
                array[1] = StringLookup.alk(-374436359);
                array[2] = this.writer.AlignLeft(text, 5);
                array[3] = StringLookup.alk(-374582135);
                array[4] = this.writer.AlignRight(amountText, 14);
                line = string.Concat(array);
                this.writer.AddLine(line, 0);
            }
        }
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        // The summary row has its own prefix and narrower fields than the 40-column version: count
        // 3, quantity total 7 and amount 12.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436413)]);
        text = itemCount.ToString();
        value = quantityTotal.ToString();
        string[] summary = new string[6];
        summary[0] = StringLookup.alk(-374436824);
        summary[1] = this.writer.AlignLeft(text, 3);
        summary[2] = StringLookup.alk(-374436569);
        summary[3] = this.writer.AlignLeft(value, 7);
        summary[4] = StringLookup.alk(-374584771);
        summary[5] = this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 12);
        line = string.Concat(summary);
        this.writer.AddLine(line, 0);
        // Payment rows use a 13-column label and an 18-column right-aligned value, to fit the
        // 32-column width.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436549)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374521268), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436600)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436580), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436592)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374574572), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        // The right-aligned spacer is 18 columns here, so it matches the value column.
        if (paymentCount > 0)
        {
            amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
            text = this.writer.AlignLeft(StringLookup.alk(-374436512), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            this.writer.AddSpacerLine(18, FixedWidthWriter.Alignment.Right, 0);
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436530)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436513), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374470581)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374599472), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436525)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436700), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436686)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436730), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374582079)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        // Change is paidTotal minus totalDue. For example, 30 paid against 28.75 due prints 1.25.
        totalDue = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
        change = paidTotal - totalDue;
        this.writer.AddSpacerLine(18, FixedWidthWriter.Alignment.Right, 0);
        text = this.writer.AlignLeft(StringLookup.alk(-374520061), 13);
        line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(change.ToString(StringLookup.alk(-374582079)), 18);
        this.writer.AddLine(line, 0);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374597660)]);
        // Unlike the 40-column builders, this test has no Trim. A notes value of only spaces is
        // still passed to AddWrappedText; only an exactly empty value is skipped.
        if (!text.Equals(string.Empty))
        {
            this.writer.AddWrappedText(text, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        }
        if (!this.footerMessage.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(this.footerMessage, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        }
        // The rate text is wrapped at 32 columns, and every row in this block uses style 0.
        if (ReportCalculator.RateType != 0)
        {
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
            double rateAmount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374432848)]);
            line = this.calculator.BuildText(saleDate, rateAmount, rateKey);
            this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        }
        // Blank rows here are 32 spaces wide, to match the writer.
        for (int i = 1; i <= this.feedLines; i++)
        {
            line = this.writer.MakeSpaces(width);
            this.writer.AddLine(line, 0);
        }
    }

    /// <summary>
    /// A 32-column layout selected when AppSettings.bwf matches the second value and layoutMode
    /// matches. Like BuildSummaryReport it uses style 0 throughout. It differs in putting name,
    /// price and quantity on one row, leaving out the unit, and formatting every amount with
    /// StringLookup.alk(-374510807) instead of -374582079.
    /// </summary>
    public void BuildCompactReport()
    {
        string line = string.Empty;
        string text = string.Empty;
        string value = string.Empty;
        string amountText = string.Empty;
        string discountText = string.Empty;
        string itemName = string.Empty;
        double amount = 0.0;
        double discount2 = 0.0;
        double discount3 = 0.0;
        double discount4 = 0.0;
        double totalDue = 0.0;
        double paidTotal = 0.0;
        double change = 0.0;
        int paymentCount = 0;
        int itemCount = 0;
        double quantityTotal = 0.0;
        DataTable headerTable = null;
        DataTable saleTable = null;
        DataTable itemTable = null;
        DataLoader loader = new DataLoader(this.transactionId);
        this.dataSet = loader.dtj();
        headerTable = this.dataSet.Tables[StringLookup.alk(-374436138)];
        saleTable = this.dataSet.Tables[StringLookup.alk(-374410342)];
        itemTable = this.dataSet.Tables[StringLookup.alk(-374410519)];
        int width = 32;
        this.writer = new FixedWidthWriter(width);
        this.writer.Clear();
        FixedWidthWriter.Decoration titleDecoration = FixedWidthWriter.Decoration.None;
        FixedWidthWriter.Decoration bodyDecoration = FixedWidthWriter.Decoration.None;
        // The header decoration and setup-row handling are the same as in the other three
        // builders.
        if (this.headerMode.Equals(StringLookup.alk(-374502968)))
        {
            titleDecoration = FixedWidthWriter.Decoration.None;
        }
        else
        {
            if (this.headerMode.Equals(StringLookup.alk(-374502955)))
            {
                titleDecoration = FixedWidthWriter.Decoration.Bold;
            }
            else
            {
                if (this.headerMode.Equals(StringLookup.alk(-374503129)))
                {
                    titleDecoration = FixedWidthWriter.Decoration.None;
                    line = this.writer.GetSetupSequence();
                    this.writer.AddLine(line, 0);
                }
            }
        }
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481892)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, titleDecoration, 0);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481817)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481799)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = StringLookup.alk(-374436315) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481845)]) + StringLookup.alk(-374436296) + ValueConverter.wmh(headerTable.Rows[0][StringLookup.alk(-374481827)]);
        this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        DateTime saleDate = Convert.ToDateTime(ValueConverter.tca(saleTable.Rows[0][StringLookup.alk(-374597730)]));
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374598395)]);
        value = saleDate.ToString(StringLookup.alk(-374436717));
        line = this.writer.AlignLeft(StringLookup.alk(-374436636) + text, 24) + this.writer.AlignRight(value, 8);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374602704)]);
        value = saleDate.ToString(StringLookup.alk(-374598738));
        line = this.writer.AlignLeft(StringLookup.alk(-374436616) + text, 28);
        this.writer.AddLine(line, 0);
        // Like BuildSummaryReport, this builder takes rateKey from sale column -374539261.
        string rateKey = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374539261)]);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436274)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436660) + text, 28);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374436270)]);
        line = this.writer.AlignLeft(StringLookup.alk(-374436672) + text, 28);
        this.writer.AddLine(line, 0);
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        foreach (DataRow dataRow in itemTable.Rows)
        {
            itemCount++;
            amount = ValueConverter.wmi(dataRow[StringLookup.alk(-374478566)]);
            discount2 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436427)]);
            discount3 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436475)]);
            discount4 = ValueConverter.wmi(dataRow[StringLookup.alk(-374436459)]);
            double quantity = ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            text = quantity.ToString();
            double price = ValueConverter.wmi(dataRow[StringLookup.alk(-374550711)]);
            value = price.ToString();
            // Line amounts use the alternate format string. The summary, payment and change
            // amounts below use the same one, so all money columns in this layout stay consistent.
            amountText = ValueConverter.wmi(dataRow[StringLookup.alk(-374436379)]).ToString(StringLookup.alk(-374510807));
            itemName = ValueConverter.wmh(dataRow[StringLookup.alk(-374550571)]);
            quantityTotal += ValueConverter.wmi(dataRow[StringLookup.alk(-374597274)]);
            if (amount > 0.0)
            {
                // With a first discount, row one holds the name padded to 8, the price to 6 and
                // the quantity to 3. Row two holds the discount list and the amount in 17 and 14
                // columns.
                discountText = this.FormatDiscounts(amount, discount2, discount3, discount4);
                string[] parts = new string[5];
                parts[0] = this.writer.AlignLeft(itemName, 8);
                parts[1] = StringLookup.alk(-374584771);
                parts[2] = this.writer.AlignLeft(value, 6);
                parts[3] = StringLookup.alk(-374572859);
                parts[4] = this.writer.AlignLeft(text, 3);
                line = string.Concat(parts);
                this.writer.AddLine(line, 0);
                line = this.writer.AlignLeft(StringLookup.alk(-374436652) + discountText, 17) + StringLookup.alk(-374582135) + this.writer.AlignRight(amountText, 14);
                this.writer.AddLine(line, 0);
            }
            else
            {
                // Without a discount, the amount is right-aligned in 12 columns, narrower than the
                // 14 used in BuildSummaryReport because the name takes room on the same row.
                string[] array = new string[7];
                array[0] = this.writer.AlignLeft(itemName, 8);
                array[1] = StringLookup.alk(-374584771);
                array[2] = this.writer.AlignLeft(value, 6);
                array[3] = StringLookup.alk(-374572859);
                array[4] = this.writer.AlignLeft(text, 3);
                array[5] = StringLookup.alk(-374582135);
                array[6] = this.writer.AlignRight(amountText, 12);
                line = string.Concat(array);
                this.writer.AddLine(line, 0);
            }
        }
        this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        // Summary fields match BuildSummaryReport except for the amount format.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436413)]);
        text = itemCount.ToString();
        value = quantityTotal.ToString();
        string[] summary = new string[6];
        summary[0] = StringLookup.alk(-374436824);
        summary[1] = this.writer.AlignLeft(text, 3);
        summary[2] = StringLookup.alk(-374436569);
        summary[3] = this.writer.AlignLeft(value, 7);
        summary[4] = StringLookup.alk(-374584771);
        summary[5] = this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 12);
        line = string.Concat(summary);
        this.writer.AddLine(line, 0);
        // The same split as in the other builders: these three columns only count toward
        // paymentCount, and the four starting at 1065 feed paidTotal.
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436549)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374521268), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436600)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436580), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436592)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374574572), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paymentCount++;
        }
        if (paymentCount > 0)
        {
            amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
            text = this.writer.AlignLeft(StringLookup.alk(-374436512), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            this.writer.AddSpacerLine(18, FixedWidthWriter.Alignment.Right, 0);
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436530)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436513), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374470581)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374599472), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436525)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436700), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        amount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374436686)]);
        if (amount > 0.0)
        {
            text = this.writer.AlignLeft(StringLookup.alk(-374436730), 13);
            line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(amount.ToString(StringLookup.alk(-374510807)), 18);
            this.writer.AddLine(line, 0);
            paidTotal += amount;
        }
        // Change is paidTotal minus totalDue, formatted with the alternate format string.
        totalDue = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374433554)]);
        change = paidTotal - totalDue;
        this.writer.AddSpacerLine(18, FixedWidthWriter.Alignment.Right, 0);
        text = this.writer.AlignLeft(StringLookup.alk(-374520061), 13);
        line = text + StringLookup.alk(-374582135) + this.writer.AlignRight(change.ToString(StringLookup.alk(-374510807)), 18);
        this.writer.AddLine(line, 0);
        line = this.writer.MakeSpaces(width);
        this.writer.AddLine(line, 0);
        text = ValueConverter.wmh(saleTable.Rows[0][StringLookup.alk(-374597660)]);
        // As in BuildSummaryReport, the notes test has no Trim, so notes made only of spaces are
        // still printed.
        if (!text.Equals(string.Empty))
        {
            this.writer.AddWrappedText(text, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        }
        if (!this.footerMessage.Trim().Equals(string.Empty))
        {
            this.writer.AddWrappedText(this.footerMessage, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        }
        // The rate block follows the same rules as in the other builders: it depends on the static
        // RateType and uses style 0 here.
        if (ReportCalculator.RateType != 0)
        {
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
            double rateAmount = ValueConverter.wmi(saleTable.Rows[0][StringLookup.alk(-374432848)]);
            line = this.calculator.BuildText(saleDate, rateAmount, rateKey);
            this.writer.AddWrappedText(line, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
            this.writer.AddSpacerLine(width, FixedWidthWriter.Alignment.Left, 0);
        }
        // Trailing feed rows, 32 spaces wide.
        for (int i = 1; i <= this.feedLines; i++)
        {
            line = this.writer.MakeSpaces(width);
            this.writer.AddLine(line, 0);
        }
    }

    /// <summary>
    /// Starts printing on a new thread and returns immediately. A Thread created this way is a
    /// foreground thread, so the process does not exit until printing finishes. Calling this twice
    /// runs two threads over the same writer, and each prints copies times.
    /// </summary>
    public void StartWorker()
    {
        this.printThread = new Thread(new ThreadStart(this.PrintCopies));
        this.printThread.Start();
    }

    /// <summary>
    /// Runs on the worker thread and calls PrintOnce copies times. For example, with copies = 2
    /// there are two full outputs, each with its own optional payload and caption; with copies = 0
    /// there are none.
    /// </summary>
    private void PrintCopies()
    {
        int copy = 1;
        while (copy <= this.copies)
        {
            this.PrintOnce();
            copy++;
        }
    }

    /// <summary>
    /// Writes one copy: first the optional encoded icon payload, then the receipt text, then the
    /// optional caption, each through its own FileWriter.iar call to outputPath. It reads
    /// this.writer each time, so a rebuild on another thread between copies changes what later
    /// copies contain.
    /// </summary>
    private void PrintOnce()
    {
        // foreach over the ArrayList casts every element to string, so an element of any other
        // type would throw InvalidCastException.
        ArrayList rows = this.writer.GetRows();
        string text = string.Empty;
        foreach (string str in rows)
        {
            // Every row, including the last one, is followed by the StringLookup.alk separator.
            text = text + str + StringLookup.alk(-374586144);
        }
        // When AppSettings.bwn is set, the encoder is first given AppSettings.bwo as a double. A
        // second qnt call on the same encoder then turns the icon into the payload that is written
        // ahead of the text.
        if (AppSettings.bwn)
        {
            PayloadEncoder encoder = new PayloadEncoder();
            encoder.qnt((double)AppSettings.bwo);
            Image icon = SettingsLoader.iconImage;
            string payload = encoder.qnt(icon);
            FileWriter.iar(this.outputPath, payload);
        }
        // The receipt text is written after the payload. This order is what puts the payload
        // before the rows in the output.
        FileWriter.iar(this.outputPath, text);
        // The caption is written last, only when printerOptionA ends with the tested
        // StringLookup.alk value.
        if (this.printerOptionA.EndsWith(StringLookup.alk(-374502199)))
        {
            string caption = TextLoader.DecodeCaption();
            FileWriter.iar(this.outputPath, caption);
        }
    }

    /// <summary>
    /// Joins the positive discount values with the StringLookup.alk separator and skips any that
    /// are zero or negative. For example, (10, 0, 5, 0) gives "10", the separator, then "5". The
    /// builders call this only when the first value is positive, so the result always starts with
    /// that value.
    /// </summary>
    private string FormatDiscounts(double first, double second, double third, double fourth)
    {
        string text = string.Empty;
        if (first > 0.0)
        {
            text += first.ToString();
        }
        if (second > 0.0)
        {
            text = text + StringLookup.alk(-374436803) + second.ToString();
        }
        if (third > 0.0)
        {
            text = text + StringLookup.alk(-374436803) + third.ToString();
        }
        if (fourth > 0.0)
        {
            text = text + StringLookup.alk(-374436803) + fourth.ToString();
        }
        return text;
    }
}

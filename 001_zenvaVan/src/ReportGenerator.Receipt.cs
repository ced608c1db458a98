/*
 * Turns the tables returned by a SQL script into a fixed-width receipt and prints it on a
 * background thread. The constructor stores the script path. LoadSettings copies AppSettings into
 * fields and, by command type, runs either a 40-column builder or a 32-column builder. Each
 * builder runs ReportQuery, reads the first row of two single-row tables and every row of an item
 * table, and writes lines into a new FixedWidthWriter kept in scripInterface. StartWorker must
 * come after a build, because its thread reads the rows from that writer and sends them printDup
 * times, each copy optionally followed by a cut sequence.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;

internal sealed partial class ReportGenerator
{
    private DataAccess dal;
    /// <summary>
    /// Each build replaces this writer with a new one, and the printing thread reads its rows. It
    /// stays null until a build method has run.
    /// </summary>
    private FixedWidthWriter scripInterface;

    private string sqlScriptFile = string.Empty;
    /// <summary>
    /// Each build overwrites this with the data set that ReportQuery returns.
    /// </summary>
    private DataSet dsData = new DataSet("PrintScripDataSet");

    /// <summary>
    /// These settings stay empty until LoadSettings runs. lang is compared with three lookup values
    /// to choose the header decoration, and printCutScript decides whether a cut sequence follows
    /// each copy.
    /// </summary>
    private string printToPrinter = string.Empty;
    private string printToFile = string.Empty;
    private string printCutScript = string.Empty;
    private string format = string.Empty;
    private string csr = string.Empty;
    private string lang = string.Empty;

    /// <summary>
    /// printLines is the number of blank full-width lines added after the footer, and printDup is
    /// the number of copies sent. A value of 0 or less adds or sends nothing.
    /// </summary>
    private int printLines = 0;
    private int printDup = 0;

    /// <summary>
    /// Each StartWorker call replaces this with a new thread.
    /// </summary>
    private Thread firstPrintThread;
    private ReportCalculator printScripFactory;

    /// <summary>
    /// Only the script path is stored here. No query runs until one of the build methods is called.
    /// </summary>
    public ReportGenerator(string sqlScript)
    {
        dal = new DataAccess(ConnectionSettings.pgConnectInfo_Database);

        this.sqlScriptFile = sqlScript;

        printScripFactory = new ReportCalculator();
    }
    
    /// <summary>
    /// Call this before any build method and before StartWorker, because the builders read lang and
    /// printLines and the printer thread reads printDup and printToPrinter. Convert.ToInt32 throws
    /// if printLines or printDup is text that is not a whole number.
    /// </summary>
    public void LoadSettings()
    {
        printToPrinter = AppSettings.printToPrinter;
        lang = AppSettings.lang;
        printLines = Convert.ToInt32(AppSettings.printLines);
        printDup = Convert.ToInt32(AppSettings.printDup);
        printToFile = AppSettings.printToFile;
        printCutScript = AppSettings.printCutScript;
        csr = AppSettings.csr;
        format = AppSettings.format;

        string strType = AppSettings.cmdType;

        // At most one builder runs, because the first match returns. If neither value matches,
        // nothing is built and scripInterface keeps whatever it held before. A null cmdType throws
        // here.
        if (strType.Equals(StringLookup.Get(-374503020)))
        {
            BuildFullReport();
            return;
        }

        if (strType.Equals(StringLookup.Get(-374502914)))
        {
            BuildSummaryReport();
        }
    }

    /// <summary>
    /// Builds the 40-column layout: store header, document details, one block per item, payment
    /// totals, footer text and trailing blank lines. Unlike the summary builder, it sets the line
    /// mode from the parsed font size.
    /// </summary>
    public void BuildFullReport()
    {
        string record;
        string strtemp;
        int iRet;
        int intTemp;
        int lineMode;
        int sellings;
        string documentType;
        string documentDate;
        string discountText;
        FixedWidthWriter.Decoration headerDecoration;
        FixedWidthWriter.Decoration bodyDecoration;

        DataTable sqlscriptDT = null;
        double _doubleTemp;

        int incentivesCount;

        record = string.Empty;
        strtemp = String.Empty;
        documentType = String.Empty;
        documentDate = String.Empty;
        discountText = String.Empty;

        _doubleTemp = 0;
        double discount2 = 0;
        double discount3 = 0;
        double discount4 = 0;

        incentivesCount = 0;

        // Every call runs the script again, so each build reflects the current data.
        ReportQuery sqlservice = new ReportQuery(sqlScriptFile);
        dsData = sqlservice.GetDataSet();
        // The Tables indexer returns null for a name that is not present, and Rows[0] throws when
        // a table is empty. All three tables must therefore exist, and the store table and the
        // document table each need at least one row.
        DataTable storeDT = dsData.Tables[StringLookup.Get(-374436138)];
        sqlscriptDT = dsData.Tables[StringLookup.Get(-374410342)];
        DataTable itemDT = dsData.Tables[StringLookup.Get(-374410519)];

        // The receipt width is 40 columns. The fixed field widths below add up to it, for example
        // 30 + 10 in the first date line.
        intTemp = 40;

        scripInterface = new FixedWidthWriter(intTemp);
        scripInterface.Clear();

        headerDecoration = FixedWidthWriter.Decoration.None;
        bodyDecoration = FixedWidthWriter.Decoration.None;

        // The language setting only chooses the header decoration. The third value also writes the
        // writer's setup sequence as the very first line, at mode 0. Any other value leaves both
        // decorations as None.
        if (lang.Equals(StringLookup.Get(-374502968)))
        {
            headerDecoration = FixedWidthWriter.Decoration.None;
        }
        else if (lang.Equals(StringLookup.Get(-374502955)))
        {
            headerDecoration = FixedWidthWriter.Decoration.Bold;
        }
        else if (lang.Equals(StringLookup.Get(-374503129)))
        {
            headerDecoration = FixedWidthWriter.Decoration.None;
            record = scripInterface.GetSetupSequence();

            scripInterface.AddLine(record, 0);
        }

        sellings = 0;
        lineMode = 0;
        // The parsed font size chooses the line mode for each section. For this header block, 1
        // gives mode 1, both 2 and 3 give mode 2, and anything else gives mode 0.
        sellings = scripInterface.ParseCode(AppSettings.fontSize);

        if (sellings == 1)
        {
            lineMode = 1;
        }
        else if (sellings == 2)
        {
            lineMode = 2;
        }
        else if (sellings == 3)
        {
            lineMode = 2;
        }
        else
        {
            lineMode = 0;
        }

        // Store-row fields are centered and wrapped, so a long value continues on further lines
        // instead of being cut off.
        strtemp = ValueConverter.ToText(storeDT.Rows[0][StringLookup.Get(-374481892)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, headerDecoration, lineMode);

        strtemp = ValueConverter.ToText(storeDT.Rows[0][StringLookup.Get(-374481817)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, lineMode);

        strtemp = ValueConverter.ToText(storeDT.Rows[0][StringLookup.Get(-374481799)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, lineMode);

        // Two store fields, each with a lookup prefix, are joined and wrapped as one centered
        // line.
        strtemp = StringLookup.Get(-374436315) + ValueConverter.ToText(storeDT.Rows[0][StringLookup.Get(-374481845)])
            + StringLookup.Get(-374436296) + ValueConverter.ToText(storeDT.Rows[0][StringLookup.Get(-374481827)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, lineMode);

        strtemp = scripInterface.MakeSpaces(intTemp);
        scripInterface.AddLine(strtemp, 0);

        strtemp = StringLookup.Get(-374436811);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, headerDecoration, lineMode);
        
        DateTime DocDate = Convert.ToDateTime(ValueConverter.ToDateValue(sqlscriptDT.Rows[0][StringLookup.Get(-374597730)]));
        documentType = ValueConverter.ToText(sqlscriptDT.Rows[0][StringLookup.Get(-374598395)]);
        // This format always yields 8 characters, which fit the 10-column right field.
        documentDate = DocDate.ToString("dd/MM/yy");

        string text1 = scripInterface.AlignLeft(StringLookup.Get(-374436326) + documentType, 30) + scripInterface.AlignRight(documentDate, 10);

        scripInterface.AddLine(text1, lineMode);

        documentType = ValueConverter.ToText(sqlscriptDT.Rows[0][StringLookup.Get(-374602704)]);
        // This format is always 16 characters, so it gets a 16-column right field: 24 + 16 = 40.
        documentDate = DocDate.ToString("dd/MM/yyyy HH:mm");
        text1 = scripInterface.AlignLeft("DocType" + ":" + documentType, 24) + scripInterface.AlignRight(documentDate, 16);
        scripInterface.AddLine(text1, lineMode);

        documentType = ValueConverter.ToText(sqlscriptDT.Rows[0][StringLookup.Get(-374436274)]);
        // These rows are padded to the full 40-column receipt width.
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436288) + documentType, 40);
        scripInterface.AddLine(strtemp, lineMode);

        documentType = ValueConverter.ToText(sqlscriptDT.Rows[0][StringLookup.Get(-374436270)]);
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436445) + documentType, 40);
        scripInterface.AddLine(strtemp, lineMode);

        // The item section reuses the font-size code with one difference from the header: a code
        // of 3 gives mode 1 here, not 2. For example, code 3 prints the header at mode 2, the
        // items at mode 1 and the totals at mode 2 again.
        if (sellings == 1)
        {
            lineMode = 1;
        }
        else if (sellings == 2)
        {
            lineMode = 2;
        }
        else if (sellings == 3)
        {
            lineMode = 1;
        }
        else
        {
            lineMode = 0;
        }

        scripInterface.AddSpacerLine(intTemp, FixedWidthWriter.Alignment.Left, lineMode);

        // Each item starts with its UPC on its own line at mode 0, whatever lineMode is. Then come
        // one or two lines, depending on whether the first discount is positive.
        foreach (DataRow r in itemDT.Rows)
        {
            string _upc = ValueConverter.ToText(r[StringLookup.Get(-374550571)]);
            string _lineNumber = ValueConverter.ToText(r[StringLookup.Get(-374550746)]);

            strtemp = scripInterface.AlignLeft(_upc, 40);
            scripInterface.AddLine(strtemp, 0);

            _doubleTemp = ValueConverter.ToDouble(r[StringLookup.Get(-374478566)]);

            discount2 = ValueConverter.ToDouble(r[StringLookup.Get(-374436427)]);
            discount3 = ValueConverter.ToDouble(r[StringLookup.Get(-374436475)]);
            discount4 = ValueConverter.ToDouble(r[StringLookup.Get(-374436459)]);

            // The same lookup format string is used for quantity, price and amount, and later for
            // every total.
            String _Quantity = ValueConverter.ToDouble(r[StringLookup.Get(-374597274)]).ToString(StringLookup.Get(-374582079));
            String _price = ValueConverter.ToDouble(r[StringLookup.Get(-374550711)]).ToString(StringLookup.Get(-374582079));
            String _amount = ValueConverter.ToDouble(r[StringLookup.Get(-374436379)]).ToString(StringLookup.Get(-374582079));

            // A discounted item takes two lines. The first holds quantity, line number and price,
            // and is padded with 15 spaces where the amount would go. The second holds the
            // discount text and the amount: 23 + 1 + 16 = 40 columns.
            if (_doubleTemp > 0)
            {
                discountText = BuildDiscountText(_doubleTemp, discount2, discount3, discount4);

                strtemp = scripInterface.AlignLeft(_Quantity, 7) + scripInterface.AlignRight(_lineNumber, 4)
                    + StringLookup.Get(-374572859) + scripInterface.AlignRight(_price, 13) + scripInterface.MakeSpaces(15);
                scripInterface.AddLine(strtemp, lineMode);

                strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436401) + discountText, 23) + ":" + scripInterface.AlignRight(_amount, 16);
                scripInterface.AddLine(strtemp, lineMode);
            }
            else
            {
                // Without a discount, the amount sits on the same line, right-aligned in 14
                // columns after the colon.
                strtemp = scripInterface.AlignLeft(_Quantity, 7) + scripInterface.AlignRight(_lineNumber, 4)
                    + StringLookup.Get(-374572859) + scripInterface.AlignRight(_price, 13) + ":" + scripInterface.AlignRight(_amount, 14);
                scripInterface.AddLine(strtemp, lineMode);
            }
        }

        scripInterface.AddSpacerLine(intTemp, FixedWidthWriter.Alignment.Left, lineMode);

        if (sellings == 1)
        {
            lineMode = 1;
        }
        else if (sellings == 2)
        {
            lineMode = 2;
        }
        else if (sellings == 3)
        {
            lineMode = 2;
        }
        else
        {
            lineMode = 0;
        }

        // Every totals row uses a 19-column label, a colon and a 20-column right-aligned amount:
        // 19 + 1 + 20 = 40.
        double _totalPayment = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374436413)]);
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374600381), 19);
        scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_totalPayment.ToString(StringLookup.Get(-374582079)), 20), lineMode);

        double voucherPayment;
        // Voucher, e-gift and credit-note lines appear only when their amount is above zero. Each
        // printed line raises incentivesCount.
        voucherPayment = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374436549)]);
        if (voucherPayment > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374521268), 19);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(voucherPayment.ToString(StringLookup.Get(-374582079)), 20), lineMode);
            incentivesCount++;
        }

        double egiftPayment;
        egiftPayment = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374436600)]);
        if (egiftPayment > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436580), 19);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(egiftPayment.ToString(StringLookup.Get(-374582079)), 20), lineMode);
            incentivesCount++;
        }

        double creditNotePayment;
        creditNotePayment = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374436592)]);
        if (creditNotePayment > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374574572), 19);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(creditNotePayment.ToString(StringLookup.Get(-374582079)), 20), lineMode);
            incentivesCount++;
        }

        // The combined incentives line and the 20-column right spacer under the amounts appear
        // only if at least one of the three payments above was printed.
        if (incentivesCount > 0)
        {
            double _incentivesPayment = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374433554)]);
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436512), 19);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_incentivesPayment.ToString(StringLookup.Get(-374582079)), 20), lineMode);
            scripInterface.AddSpacerLine(20, FixedWidthWriter.Alignment.Right, lineMode);
        }

        // Change is shown only when it is above zero, so a zero or negative value adds no line.
        double _changeAmount = ValueConverter.ToDouble(sqlscriptDT.Rows[0][StringLookup.Get(-374436530)]);
        if (_changeAmount > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436513), 19);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_changeAmount.ToString(StringLookup.Get(-374582079)), 20), lineMode);
        }

        strtemp = scripInterface.MakeSpaces(intTemp);
        scripInterface.AddLine(strtemp, lineMode);

        documentType = ValueConverter.ToText(sqlscriptDT.Rows[0][StringLookup.Get(-374597660)]);
        // The footer text is skipped when it is empty or whitespace only, because it is trimmed
        // before the comparison.
        if (!documentType.Trim().Equals(string.Empty))
        {
            scripInterface.AddWrappedText(documentType, FixedWidthWriter.Alignment.Center, bodyDecoration, lineMode);
        }

        {
            // Adds printLines blank full-width lines at mode 0. For example, printLines = 3 runs
            // iRet 1, 2, 3 and adds three lines. With 0 the loop adds none.
            for(iRet = 1; iRet <= printLines; iRet++)
            {
                strtemp = scripInterface.MakeSpaces(intTemp);
                scripInterface.AddLine(strtemp, 0);
            }
        }
    }

    /// <summary>
    /// Builds the 32-column layout from the same tables, in the same order as BuildFullReport.
    /// Every line is written at mode 0 and the font size is never parsed. The UPC and line number
    /// share one line, and quantity and price use default number formatting.
    /// </summary>
    public void BuildSummaryReport()
    {
        string record;
        string strtemp;
        int iRet;
        int intTemp;
        string discountText;
        FixedWidthWriter.Decoration headerDecoration;
        FixedWidthWriter.Decoration bodyDecoration;
        
        DataTable dtTemp = null;
        double _doubleTemp;

        record = string.Empty;
        strtemp = String.Empty;
        discountText = String.Empty;

        double discount2 = 0;
        double discount3 = 0;
        double discount4 = 0;

        _doubleTemp = 0;

        int _incentivesCount = 0;

        ReportQuery sqlservice = new ReportQuery(sqlScriptFile);
        dsData = sqlservice.GetDataSet();
        DataTable storeTable = dsData.Tables[StringLookup.Get(-374436138)];
        dtTemp = dsData.Tables[StringLookup.Get(-374410342)];
        DataTable itemsTable = dsData.Tables[StringLookup.Get(-374410519)];

        // The receipt width is 32 columns here. Field widths add up to it, for example 24 + 8 in
        // the first date line.
        intTemp = 32;

        scripInterface = new FixedWidthWriter(intTemp);
        scripInterface.Clear();

        headerDecoration = FixedWidthWriter.Decoration.None;
        bodyDecoration = FixedWidthWriter.Decoration.None;

        if (lang.Equals(StringLookup.Get(-374502968)))
        {
            headerDecoration = FixedWidthWriter.Decoration.None;
        }
        else if (lang.Equals(StringLookup.Get(-374502955)))
        {
            headerDecoration = FixedWidthWriter.Decoration.Bold;
        }
        else if (lang.Equals(StringLookup.Get(-374503129)))
        {
            headerDecoration = FixedWidthWriter.Decoration.None;
            record = scripInterface.GetSetupSequence();

            scripInterface.AddLine(record, 0);
        }

        // Store lines are centered and wrapped at mode 0 with the language-chosen header
        // decoration, just as in the 40-column builder.
        strtemp = ValueConverter.ToText(storeTable.Rows[0][StringLookup.Get(-374481892)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, headerDecoration, 0);

        strtemp = ValueConverter.ToText(storeTable.Rows[0][StringLookup.Get(-374481817)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);

        strtemp = ValueConverter.ToText(storeTable.Rows[0][StringLookup.Get(-374481799)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);

        strtemp = StringLookup.Get(-374436315) + ValueConverter.ToText(storeTable.Rows[0][StringLookup.Get(-374481845)])
            + StringLookup.Get(-374436296) + ValueConverter.ToText(storeTable.Rows[0][StringLookup.Get(-374481827)]);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);

        strtemp = scripInterface.MakeSpaces(intTemp);
        scripInterface.AddLine(strtemp, 0);

        strtemp = StringLookup.Get(-374436811);

        scripInterface.AddWrappedText(strtemp, FixedWidthWriter.Alignment.Center, headerDecoration, 0);

        DateTime DocDate = Convert.ToDateTime(ValueConverter.ToDateValue(dtTemp.Rows[0][StringLookup.Get(-374597730)]));
        string documentType = ValueConverter.ToText(dtTemp.Rows[0][StringLookup.Get(-374598395)]);
        // The date format comes from a lookup value instead of a literal, and it is given an
        // 8-column right field.
        string documentDate = DocDate.ToString(StringLookup.Get(-374436717));

        string text1 = scripInterface.AlignLeft(StringLookup.Get(-374436636) + documentType, 24) + scripInterface.AlignRight(documentDate, 8);

        scripInterface.AddLine(text1, 0);

        documentType = ValueConverter.ToText(dtTemp.Rows[0][StringLookup.Get(-374602704)]);
        // These detail lines are padded to 28 columns, not to the full 32.
        text1 = scripInterface.AlignLeft(StringLookup.Get(-374436616) + documentType, 28);
        scripInterface.AddLine(text1, 0);

        documentType = ValueConverter.ToText(dtTemp.Rows[0][StringLookup.Get(-374436274)]);
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436660) + documentType, 28);
        scripInterface.AddLine(strtemp, 0);

        documentType = ValueConverter.ToText(dtTemp.Rows[0][StringLookup.Get(-374436270)]);
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436672) + documentType, 28);
        scripInterface.AddLine(strtemp, 0);

        scripInterface.AddSpacerLine(intTemp, FixedWidthWriter.Alignment.Left, 0);

        foreach (DataRow r in itemsTable.Rows)
        {
            string _upc = ValueConverter.ToText(r[StringLookup.Get(-374550571)]);
            string _lineNumber = ValueConverter.ToText(r[StringLookup.Get(-374550746)]);

            // The UPC takes 25 columns and the line number is right-aligned in 7: 25 + 7 = 32.
            strtemp = scripInterface.AlignLeft(_upc, 25) + scripInterface.AlignRight(_lineNumber, 7);
            scripInterface.AddLine(strtemp, 0);

            _doubleTemp = ValueConverter.ToDouble(r[StringLookup.Get(-374478566)]);

            discount2 = ValueConverter.ToDouble(r[StringLookup.Get(-374436427)]);
            discount3 = ValueConverter.ToDouble(r[StringLookup.Get(-374436475)]);
            discount4 = ValueConverter.ToDouble(r[StringLookup.Get(-374436459)]);

            // Quantity and price use the default current-culture double.ToString(), so they have
            // no fixed decimal places. Only the amount uses the lookup format.
            string _Quantity = ValueConverter.ToDouble(r[StringLookup.Get(-374597274)]).ToString();
            string _price = ValueConverter.ToDouble(r[StringLookup.Get(-374550711)]).ToString();
            string _amount = ValueConverter.ToDouble(r[StringLookup.Get(-374436379)]).ToString(StringLookup.Get(-374582079));

            if (_doubleTemp > 0)
            {
                discountText = BuildDiscountText(_doubleTemp, discount2, discount3, discount4);

                // A discounted item puts 15 spaces where the amount would go. The next line holds
                // the discount text in 17 columns, a colon and the amount in 14: 17 + 1 + 14 = 32.
                strtemp = scripInterface.AlignLeft(_Quantity, 5) + StringLookup.Get(-374572859)
                    + scripInterface.AlignRight(_price, 11) + scripInterface.MakeSpaces(15);
                scripInterface.AddLine(strtemp, 0);

                strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436652) + discountText, 17) + ":" + scripInterface.AlignRight(_amount, 14);
                scripInterface.AddLine(strtemp, 0);
            }
            else
            {
                strtemp = scripInterface.AlignLeft(_Quantity, 5) + StringLookup.Get(-374572859)
                    + scripInterface.AlignRight(_price, 11) + ":" + scripInterface.AlignRight(_amount, 14);
                scripInterface.AddLine(strtemp, 0);
            }
        }

        scripInterface.AddSpacerLine(intTemp, FixedWidthWriter.Alignment.Left, 0);

        // Totals rows use a 13-column label, a colon and an 18-column amount: 13 + 1 + 18 = 32.
        double _totalPayment = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374436413)]);
        strtemp = scripInterface.AlignLeft(StringLookup.Get(-374600381), 13);
        scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_totalPayment.ToString(StringLookup.Get(-374582079)), 18), 0);

        double _voucherAmount;
        _voucherAmount = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374436549)]);
        // Each optional payment is printed only when it is above zero, and each printed one raises
        // _incentivesCount.
        if (_voucherAmount > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374521268), 13);

            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_voucherAmount.ToString(StringLookup.Get(-374582079)), 18), 0);
            _incentivesCount++;
        }

        double _egiftVoucherAmount;
        _egiftVoucherAmount = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374436600)]);
        if (_egiftVoucherAmount > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436580), 13);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_egiftVoucherAmount.ToString(StringLookup.Get(-374582079)), 18), 0);
            _incentivesCount++;
        }

        double _creditNoteAmount;
        _creditNoteAmount = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374436592)]);
        if (_creditNoteAmount > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374574572), 13);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_creditNoteAmount.ToString(StringLookup.Get(-374582079)), 18), 0);
            _incentivesCount++;
        }

        // The incentives total and the 18-column right spacer appear only if at least one optional
        // payment was printed.
        if (_incentivesCount > 0)
        {
            double _incentivesPayment;
            _incentivesPayment = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374433554)]);
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436512), 13);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_incentivesPayment.ToString(StringLookup.Get(-374582079)), 18), 0);
            scripInterface.AddSpacerLine(18, FixedWidthWriter.Alignment.Right, 0);
        }

        double _changeAmount = ValueConverter.ToDouble(dtTemp.Rows[0][StringLookup.Get(-374436530)]);
        if (_changeAmount > 0)
        {
            strtemp = scripInterface.AlignLeft(StringLookup.Get(-374436513), 13);
            scripInterface.AddLine(strtemp + ":" + scripInterface.AlignRight(_changeAmount.ToString(StringLookup.Get(-374582079)), 18), 0);
        }

        strtemp = scripInterface.MakeSpaces(intTemp);
        scripInterface.AddLine(strtemp, 0);

        documentType = ValueConverter.ToText(dtTemp.Rows[0][StringLookup.Get(-374597660)]);
        // Unlike the 40-column builder, this text is not trimmed, so a value made only of spaces
        // still produces a line.
        if (!documentType.Equals(string.Empty))
        {
            scripInterface.AddWrappedText(documentType, FixedWidthWriter.Alignment.Center, bodyDecoration, 0);
        }

        {
            // Adds printLines blank 32-column lines at mode 0. A value of 0 or less adds none.
            for (iRet = 1; iRet <= printLines; iRet++)
            {
                strtemp = scripInterface.MakeSpaces(intTemp);
                scripInterface.AddLine(strtemp, 0);
            }
        }
    }

    /// <summary>
    /// Starts printing on a new thread and returns at once. A build must have finished first, and
    /// scripInterface must not be rebuilt until the thread ends, because the thread reads its rows.
    /// </summary>
    public void StartWorker()
    {
        firstPrintThread = new Thread(new ThreadStart(printing));
        firstPrintThread.Start();
    }

    /// <summary>
    /// Sends the copies one after another on the worker thread. For example, printDup = 2 calls
    /// printToFirstPrinter twice.
    /// </summary>
    private void printing()
    {
        for (int i = 1; i <= printDup; i++)
        {
            printToFirstPrinter();
        }
    }

    /// <summary>
    /// Each copy reads the rows again and joins them, with a lookup separator after every row,
    /// including the last. The whole receipt is sent in one call, followed by a cut sequence when
    /// printCutScript ends with the lookup value.
    /// </summary>
    private void printToFirstPrinter()
    {
        string printString;
        ArrayList scriplineList;

        scriplineList = scripInterface.GetRows();
        printString = string.Empty;

        foreach (string tempString in scriplineList)
        {
            printString = printString + tempString + StringLookup.Get(-374586144);
        }

        FileWriter.sendStringToPrinter(printToPrinter, printString);

        if(printCutScript.EndsWith(StringLookup.Get(-374502199)) == true)
        {       
            string scripCut = TextLoader.DecodeCaption();
            
            FileWriter.sendStringToPrinter(printToPrinter, scripCut);
        }
    }

    /// <summary>
    /// Joins the positive discounts into one label. The first value has no prefix and each later
    /// positive value is preceded by '%'. For example, (10, 0, 5, 0) gives "10%5". Zero or negative
    /// values are skipped, and (0, 0, 0, 0) gives an empty string. double.ToString() follows the
    /// current culture, so 2.5 may print as "2.5" or "2,5".
    /// </summary>
    private string BuildDiscountText(double discount1, double discount2, double discount3, double discount4)
    {
        string text = string.Empty;
        
        if (discount1 > 0)
        {
            text = text + discount1.ToString();
        }

        // Both callers reach this method only when discount1 is above zero, so the text never
        // starts with '%'.
        if (discount2 > 0)
        {
            text = text + '%' + discount2.ToString();
        }

        if (discount3 > 0)
        {
            text = text + '%' + discount3.ToString();
        }

        if (discount4 > 0)
        {
            text = text + '%' + discount4.ToString();
        }

        return text;
    }
}

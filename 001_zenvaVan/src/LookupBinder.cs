/*
 * Provides lookup helpers for forms: date arithmetic for a month and the twelve months ending with
 * it, and text lookups in the LookupTables dictionaries apv, apw and apx. It also reads single
 * values from the database through QueryRunner, maps eight key strings and the balance adjustments
 * tied to them, and fills DevExpress lookup editors. Each query method calls queryRunner.ofu with
 * a statement, then ofu with a name and value for each parameter, then ofu with a SQL string and a
 * ref DataTable. A result above zero returns the method's default at once. Every editor table
 * starts with an empty row, so a blank choice exists.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

sealed class LookupBinder
{
    /// <summary>
    /// Both constructors create this, and every query method depends on it.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Only the DbSession2 constructor sets this; the parameterless one leaves it null and builds
    /// the runner from ConnectionSettings.wgc instead.
    /// </summary>
    private DbSession2 session;

    #region Constructors

    public LookupBinder()
    {
        queryRunner = new QueryRunner(ConnectionSettings.wgc);
    }

    public LookupBinder(DbSession2 sharedvariable)
    {
        session = sharedvariable;
        queryRunner = new QueryRunner(session);
    }

    #endregion

    #region Public Static Methods

    /// <summary>
    /// Builds the first day of the following month and steps back one day. For example, firstMonth
    /// 2 and year 2024 give March 1, 2024 minus a day, so 29; firstMonth 12 gives January 1 of year
    /// + 1, so 31. Any value of 12 or more is treated as December, and a month below zero makes the
    /// DateTime constructor throw.
    /// </summary>
    public static int DaysInMonth(int firstMonth, int year)
    {
        int iMonth = 0;
        int iYear = 0;

        if (firstMonth >= 12)
        {
            iMonth = 1;
            iYear = year + 1;
        }
        else
        {
            iMonth = firstMonth + 1;
            iYear = year;
        }

        DateTime fin = new DateTime(iYear, iMonth, 1);

        return fin.AddDays(-1).Day;
    }

    /// <summary>
    /// Sets ToMonth to the last day of firstMonth and FromDate to the day after that date one year
    /// earlier. For example, month 6 of 2023 gives 2022-07-01 to 2023-06-30. For Feb 29, 2024,
    /// AddMonths clamps to Feb 28, 2023, so FromDate is 2023-03-01. Any exception, such as one from
    /// month 13, is swallowed, and both ref arguments keep their incoming values.
    /// </summary>
    public static void GetMonthRange(int firstMonth, int year, ref DateTime FromDate, ref DateTime ToMonth)
    {
        try
        {
            int numberofdays = DaysInMonth(firstMonth, year);
            DateTime inicio = new DateTime(year, firstMonth, numberofdays);
            DateTime finalseis = inicio.AddMonths(-12);
            finalseis = finalseis.AddDays(1);

            FromDate = finalseis;
            ToMonth = inicio;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns the apv entry for the key, or an empty string when the key is absent.
    /// </summary>
    public string GetCodeName(string chkconditionvalue)
    {
        string stringvalue = string.Empty;
        string sPayConditionAccountingSt = string.Empty;
        if (LookupTables.apv.TryGetValue(chkconditionvalue, out stringvalue))
        {
            sPayConditionAccountingSt = stringvalue;
        }
        return sPayConditionAccountingSt;
    }

    /// <summary>
    /// Same lookup against apw, the dictionary the fill methods below list.
    /// </summary>
    public string GetDescription(string chkconditionvalue)
    {
        string stringvalue = string.Empty;
        string sPayConditionAccountingSt = string.Empty;
        if (LookupTables.apw.TryGetValue(chkconditionvalue, out stringvalue))
        {
            sPayConditionAccountingSt = stringvalue;
        }
        return sPayConditionAccountingSt;
    }

    /// <summary>
    /// Binds accountingvalue as the single parameter and runs the fixed SQL. The result is the
    /// named column of the first row, converted through ValueConverter.yqk. A run result above
    /// zero, or zero rows, gives an empty string.
    /// </summary>
    public string LoadLookupText(string accountingvalue)
    {
        DataTable tblaccounting;
        string sql = StringTable.goq(-1823345421);
        string strTypeName = string.Empty;

        queryRunner.ofu(StringTable.goq(-1823345433));
        queryRunner.ofu(StringTable.goq(-1823345492), (object)accountingvalue);
        tblaccounting = null;
        if (queryRunner.ofu(sql, ref tblaccounting) > 0)
        {
            return strTypeName;
        }
        if (tblaccounting == null)
        {
            strTypeName = string.Empty;
        }

        if (tblaccounting.Rows.Count > 0)
        {
            strTypeName = ValueConverter.yqk(tblaccounting.Rows[0][StringTable.goq(-1823345512)]);
        }
        tblaccounting = null;

        return strTypeName;
    }

    /// <summary>
    /// Same flow as LoadLookupText with a different statement; it reads the column that InitLookUp
    /// uses as its value member.
    /// </summary>
    public string LoadLookupCode(string accountingvalue)
    {
        DataTable tblaccounting;
        string sql = StringTable.goq(-1823345421);
        string strTypeName = string.Empty;

        queryRunner.ofu(StringTable.goq(-1823345525));
        queryRunner.ofu(StringTable.goq(-1823345492), (object)accountingvalue);
        tblaccounting = null;
        if (queryRunner.ofu(sql, ref tblaccounting) > 0)
        {
            return strTypeName;
        }
        if (tblaccounting == null)
        {
            strTypeName = string.Empty;
        }

        if (tblaccounting.Rows.Count > 0)
        {
            strTypeName = ValueConverter.yqk(tblaccounting.Rows[0][StringTable.goq(-1823344821)]);
        }
        tblaccounting = null;

        return strTypeName;
    }

    /// <summary>
    /// Maps each of eight input keys to its own label by string equality; any other value gives an
    /// empty string.
    /// </summary>
    public string GetLabelForKey(string value)
    {
        string label = string.Empty;
        if (value == StringTable.goq(-1823344838))
            label = StringTable.goq(-1823344862);
        else if (value == StringTable.goq(-1823358179))
            label = StringTable.goq(-1823344849);
        else if (value == StringTable.goq(-1823358203))
            label = StringTable.goq(-1823344872);
        else if (value == StringTable.goq(-1823358195))
            label = StringTable.goq(-1823344891);
        else if (value == StringTable.goq(-1823358155))
            label = StringTable.goq(-1823344650);
        else if (value == StringTable.goq(-1823358147))
            label = StringTable.goq(-1823344669);
        else if (value == StringTable.goq(-1823358171))
            label = StringTable.goq(-1823344660);
        else if (value == StringTable.goq(-1823358163))
            label = StringTable.goq(-1823344679);
        return label;
    }

    /// <summary>
    /// True only for the eight labels that GetLabelForKey can return, so
    /// IsFlagKey(GetLabelForKey(k)) holds for every key that method maps.
    /// </summary>
    public bool IsFlagKey(string value)
    {
        bool bresult = false;
        if (value == StringTable.goq(-1823344862)
            || value == StringTable.goq(-1823344849)
            || value == StringTable.goq(-1823344872)
            || value == StringTable.goq(-1823344891)
            || value == StringTable.goq(-1823344650)
            || value == StringTable.goq(-1823344669)
            || value == StringTable.goq(-1823344660)
            || value == StringTable.goq(-1823344679))
        {
            bresult = true;
        }
        return bresult;
    }

    /// <summary>
    /// The eight keys GetLabelForKey maps are split four and four between this check and
    /// IsDecreasingKey. A key in neither set leaves the amount unchanged in both adjustment
    /// methods.
    /// </summary>
    private static bool IsIncreasingKey(string value)
    {
        return value == StringTable.goq(-1823344838)
            || value == StringTable.goq(-1823358155)
            || value == StringTable.goq(-1823358147)
            || value == StringTable.goq(-1823358163);
    }

    private static bool IsDecreasingKey(string value)
    {
        return value == StringTable.goq(-1823358179)
            || value == StringTable.goq(-1823358203)
            || value == StringTable.goq(-1823358195)
            || value == StringTable.goq(-1823358171);
    }

    /// <summary>
    /// Starts from VNewAmount and moves it by the balance when VBalance is positive, otherwise by
    /// the credit. For example, with an increasing key and VNewAmount 100, VBalance 30 gives 130,
    /// while VBalance 0 with VCredit 20 gives 80. A decreasing key reverses the signs.
    /// </summary>
    public static double ApplyAdjustment(string retencionValue, double VBalance, double VCredit, double VNewAmount)
    {
        double VFBalance = VNewAmount;
        if (IsIncreasingKey(retencionValue))
        {
            if (VBalance > 0)
                VFBalance += VBalance;
            else
            {
                VFBalance -= VCredit;
            }
        }
        else if (IsDecreasingKey(retencionValue))
        {
            if (VBalance > 0)
                VFBalance -= VBalance;
            else
            {
                VFBalance += VCredit;
            }
        }

        return VFBalance;
    }

    /// <summary>
    /// Returns only the change that ApplyAdjustment would make, so ApplyAdjustment(k, b, c, n)
    /// equals n + ComputeAdjustment(k, b, c) in every branch. An unmatched key gives 0.
    /// </summary>
    public static double ComputeAdjustment(string retencionValue, double VBalance, double VCredit)
    {
        double VFBalance = 0;
        if (IsIncreasingKey(retencionValue))
        {
            if (VBalance > 0)
                VFBalance = VBalance;
            else
            {
                VFBalance = VCredit * -1;
            }
        }
        else if (IsDecreasingKey(retencionValue))
        {
            if (VBalance > 0)
                VFBalance = VBalance * -1;
            else
            {
                VFBalance = VCredit;
            }
        }

        return VFBalance;
    }

    public void InitLookUp(LookUpEdit lookUp)
    {
        DataTable tbl;
        string sql = StringTable.goq(-1823345421);
        queryRunner.ofu(StringTable.goq(-1823344694));
        tbl = null;
        // When the run returns above zero, the control is left untouched.
        if (queryRunner.ofu(sql, ref tbl) > 0)
        {
            return;
        }
        // The blank row at index 0 lets the editor show and select an empty value ahead of the
        // loaded rows.
        DataRow emptyRow = tbl.NewRow();
        emptyRow[StringTable.goq(-1823344821)] = string.Empty;
        emptyRow[StringTable.goq(-1823345086)] = string.Empty;
        tbl.Rows.InsertAt(emptyRow, 0);
        // The column that LoadLookupCode reads is stored as the value, while the other column is
        // displayed.
        lookUp.Properties.DisplayMember = StringTable.goq(-1823345086);
        lookUp.Properties.ValueMember = StringTable.goq(-1823344821);
        lookUp.Properties.TextEditStyle = TextEditStyles.Standard;
        lookUp.Properties.DataSource = tbl;
        lookUp.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(StringTable.goq(-1823344821), StringTable.goq(-1823345076), 10, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo(StringTable.goq(-1823345086), StringTable.goq(-1823345089), 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
        tbl = null;
    }

    public void FillLookUpByPrefix(LookUpEdit lookUp, string prefix)
    {
        // Clearing the columns and data source first makes a repeated call replace the previous
        // list instead of appending to it.
        lookUp.Properties.Columns.Clear();
        lookUp.Properties.DataSource = null;
        DataTable tbl = new DataTable(StringTable.goq(-1823345105));
        tbl.Columns.Add(StringTable.goq(-1823345149));
        tbl.Columns.Add(StringTable.goq(-1823345086));
        DataRow emptyRow = tbl.NewRow();
        emptyRow[StringTable.goq(-1823345149)] = string.Empty;
        emptyRow[StringTable.goq(-1823345086)] = string.Empty;
        tbl.Rows.InsertAt(emptyRow, 0);
        DataRow row;
        // A blank or whitespace prefix lists every apw entry. Otherwise only keys whose first
        // character equals the untrimmed prefix are kept, so only a one-character prefix can
        // match: "A" keeps "A12" but not "B05". An empty key in apw makes Substring throw.
        if (!prefix.Trim().Equals(string.Empty))
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                if (pair.Key.Substring(0, 1).Equals(prefix))
                {
                    row = tbl.NewRow();
                    row[StringTable.goq(-1823345149)] = pair.Key;
                    row[StringTable.goq(-1823345086)] = pair.Value;
                    tbl.Rows.Add(row);
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                row = tbl.NewRow();
                row[StringTable.goq(-1823345149)] = pair.Key;
                row[StringTable.goq(-1823345086)] = pair.Value;
                tbl.Rows.Add(row);
            }
        }
        // Display and value are both the key column, so the closed editor shows the code and the
        // description appears only in the dropdown.
        lookUp.Properties.DisplayMember = StringTable.goq(-1823345149);
        lookUp.Properties.ValueMember = StringTable.goq(-1823345149);
        lookUp.Properties.TextEditStyle = TextEditStyles.Standard;
        lookUp.Properties.DataSource = tbl;
        lookUp.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(StringTable.goq(-1823345149), StringTable.goq(-1823345139), 30, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo(StringTable.goq(-1823345086), StringTable.goq(-1823345089), 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
        tbl = null;
    }

    public void FillLookUpWithDescriptions(LookUpEdit lookUp, string prefix)
    {
        lookUp.Properties.Columns.Clear();
        lookUp.Properties.DataSource = null;
        DataTable tbl = new DataTable(StringTable.goq(-1823344899));
        tbl.Columns.Add(StringTable.goq(-1823345149));
        tbl.Columns.Add(StringTable.goq(-1823345086));
        DataRow emptyRow = tbl.NewRow();
        emptyRow[StringTable.goq(-1823345149)] = string.Empty;
        emptyRow[StringTable.goq(-1823345086)] = string.Empty;
        tbl.Rows.InsertAt(emptyRow, 0);
        DataRow row;
        // A trimmed prefix equal to this fixed value switches the source to apx and lists it
        // whole, with plain descriptions.
        if (prefix.Trim().Equals(StringTable.goq(-1823344938)))
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apx)
            {
                row = tbl.NewRow();
                row[StringTable.goq(-1823345149)] = pair.Key;
                row[StringTable.goq(-1823345086)] = pair.Value;
                tbl.Rows.Add(row);
            }
        }
        else if (!prefix.Equals(string.Empty))
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                if (pair.Key.Substring(0, 1).Equals(prefix))
                {
                    row = tbl.NewRow();
                    row[StringTable.goq(-1823345149)] = pair.Key;
                    // The display text joins the key, a fixed separator and the description, while
                    // the stored value stays the key.
                    row[StringTable.goq(-1823345086)] = pair.Key + StringTable.goq(-1823344932) + pair.Value;
                    tbl.Rows.Add(row);
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                row = tbl.NewRow();
                row[StringTable.goq(-1823345149)] = pair.Key;
                row[StringTable.goq(-1823345086)] = pair.Key + StringTable.goq(-1823344932) + pair.Value;
                tbl.Rows.Add(row);
            }
        }
        lookUp.Properties.DisplayMember = StringTable.goq(-1823345086);
        lookUp.Properties.ValueMember = StringTable.goq(-1823345149);
        lookUp.Properties.TextEditStyle = TextEditStyles.Standard;
        lookUp.Properties.DataSource = tbl;
        lookUp.Properties.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(StringTable.goq(-1823345149), StringTable.goq(-1823345139), 30, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo(StringTable.goq(-1823345086), StringTable.goq(-1823345089), 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
        tbl = null;
    }

    /// <summary>
    /// Grid version with no filter: the repository item always receives every apw entry after the
    /// blank row.
    /// </summary>
    public void InitRepositoryLookUp(RepositoryItemLookUpEdit lookUp)
    {
        lookUp.Columns.Clear();
        lookUp.DataSource = null;
        DataTable tbl = new DataTable(StringTable.goq(-1823344950));
        tbl.Columns.Add(StringTable.goq(-1823345149));
        tbl.Columns.Add(StringTable.goq(-1823345086));
        DataRow emptyRow = tbl.NewRow();
        emptyRow[StringTable.goq(-1823345149)] = string.Empty;
        emptyRow[StringTable.goq(-1823345086)] = string.Empty;
        tbl.Rows.InsertAt(emptyRow, 0);
        DataRow row;
        foreach (KeyValuePair<string, string> pair in LookupTables.apw)
        {
            row = tbl.NewRow();
            row[StringTable.goq(-1823345149)] = pair.Key;
            row[StringTable.goq(-1823345086)] = pair.Value;
            tbl.Rows.Add(row);
        }
        lookUp.DisplayMember = StringTable.goq(-1823345149);
        lookUp.ValueMember = StringTable.goq(-1823345149);
        lookUp.TextEditStyle = TextEditStyles.Standard;
        lookUp.DataSource = tbl;
        lookUp.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(StringTable.goq(-1823345149), StringTable.goq(-1823345139), 30, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo(StringTable.goq(-1823345086), StringTable.goq(-1823345089), 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
        tbl = null;
    }

    /// <summary>
    /// Same three-way choice as FillLookUpWithDescriptions, but here the empty test is trimmed and
    /// the display is the plain key.
    /// </summary>
    public void FillRepositoryLookUp(RepositoryItemLookUpEdit lookUp, string prefix)
    {
        lookUp.Columns.Clear();
        lookUp.DataSource = null;
        DataTable tbl = new DataTable(StringTable.goq(-1823344950));
        tbl.Columns.Add(StringTable.goq(-1823345149));
        tbl.Columns.Add(StringTable.goq(-1823345086));
        DataRow emptyRow = tbl.NewRow();
        emptyRow[StringTable.goq(-1823345149)] = string.Empty;
        emptyRow[StringTable.goq(-1823345086)] = string.Empty;
        tbl.Rows.InsertAt(emptyRow, 0);
        DataRow row;
        if (prefix.Trim().Equals(StringTable.goq(-1823344938)))
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apx)
            {
                row = tbl.NewRow();
                row[StringTable.goq(-1823345149)] = pair.Key;
                row[StringTable.goq(-1823345086)] = pair.Value;
                tbl.Rows.Add(row);
            }
        }
        else if (!prefix.Trim().Equals(string.Empty))
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                if (pair.Key.Substring(0, 1).Equals(prefix))
                {
                    row = tbl.NewRow();
                    row[StringTable.goq(-1823345149)] = pair.Key;
                    row[StringTable.goq(-1823345086)] = pair.Value;
                    tbl.Rows.Add(row);
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> pair in LookupTables.apw)
            {
                row = tbl.NewRow();
                row[StringTable.goq(-1823345149)] = pair.Key;
                row[StringTable.goq(-1823345086)] = pair.Value;
                tbl.Rows.Add(row);
            }
        }
        lookUp.DisplayMember = StringTable.goq(-1823345149);
        lookUp.ValueMember = StringTable.goq(-1823345149);
        lookUp.TextEditStyle = TextEditStyles.Standard;
        lookUp.DataSource = tbl;
        lookUp.Columns.AddRange(new LookUpColumnInfo[]
        {
            new LookUpColumnInfo(StringTable.goq(-1823345149), StringTable.goq(-1823345139), 30, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None),
            new LookUpColumnInfo(StringTable.goq(-1823345086), StringTable.goq(-1823345089), 70, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        });
        tbl = null;
    }

    /// <summary>
    /// Returns one number for account valueacc from a query bound to the consult date and month
    /// bounds. It returns 0 when the run returns above zero, when no table comes back, or when the
    /// table has no rows.
    /// </summary>
    public double GetDateDifference(DateTime valueconsult, string valueacc)
    {
        string sqlstatus;
        double valuestatus = 0;
        DataTable tblstatus;
        DateTime previousDay;
        DateTime dateFrom = valueconsult;
        DateTime dateTo = valueconsult;
        previousDay = dateTo.AddDays(-1);
        // Both dates start as valueconsult, so the formatted strings always match and previousDay
        // ends up equal to valueconsult rather than the day before.
        if (dateFrom.ToString(StringTable.goq(-1823344961)).Equals(dateTo.ToString(StringTable.goq(-1823344961))))
        {
            dateFrom = dateTo;
            previousDay = dateTo;
        }

        DateTime startDate, monthStart, monthEnd;
        // startDate copies monthStart so that the query can bind the same value under a second
        // parameter name.
        PageCache.GetMonthRange(dateFrom, out monthStart, out monthEnd);
        startDate = monthStart;

        // The statement text is the twenty-two fixed fragments joined in this order.
        sqlstatus = string.Empty;
        sqlstatus += StringTable.goq(-1823344980);
        sqlstatus += StringTable.goq(-1823344274);
        sqlstatus += StringTable.goq(-1823344290);
        sqlstatus += StringTable.goq(-1823344339);
        sqlstatus += StringTable.goq(-1823344185);
        sqlstatus += StringTable.goq(-1823344519);
        sqlstatus += StringTable.goq(-1823344559);
        sqlstatus += StringTable.goq(-1823344634);
        sqlstatus += StringTable.goq(-1823344493);
        sqlstatus += StringTable.goq(-1823343746);
        sqlstatus += StringTable.goq(-1823343819);
        sqlstatus += StringTable.goq(-1823343830);
        sqlstatus += StringTable.goq(-1823343851);
        sqlstatus += StringTable.goq(-1823343633);
        sqlstatus += StringTable.goq(-1823343691);
        sqlstatus += StringTable.goq(-1823343744);
        sqlstatus += StringTable.goq(-1823344002);
        sqlstatus += StringTable.goq(-1823344083);
        sqlstatus += StringTable.goq(-1823343937);
        sqlstatus += StringTable.goq(-1823343991);
        sqlstatus += StringTable.goq(-1823343285);
        sqlstatus += StringTable.goq(-1823343297);

        queryRunner.ofu(sqlstatus);
        // Five parameters are bound: the account, startDate, previousDay and the two month bounds.
        queryRunner.ofu(StringTable.goq(-1823343337), (object)valueacc);
        queryRunner.ofu(StringTable.goq(-1823343354), startDate);
        queryRunner.ofu(StringTable.goq(-1823343120), previousDay);
        queryRunner.ofu(StringTable.goq(-1823343133), monthStart);
        queryRunner.ofu(StringTable.goq(-1823343124), monthEnd);
        tblstatus = null;
        if (queryRunner.ofu(StringTable.goq(-1823343138), ref tblstatus) > 0)
        {
            return valuestatus;
        }
        if (tblstatus == null)
        {
            return valuestatus;
        }
        if (tblstatus.Rows.Count > 0)
        {
            valuestatus = ValueConverter.yql(tblstatus.Rows[0][StringTable.goq(-1823343160)]);
        }
        tblstatus = null;

        return valuestatus;
    }
    #endregion

}

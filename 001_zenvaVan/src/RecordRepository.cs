/*
 * Looks up items and related records by code, turns the results into return values, ref outputs or
 * control updates, and opens a LookupDialog when a code does not match exactly one row. Most write
 * operations come in pairs: one method runs a command at once through the shared QueryRunner, and
 * an Append method adds the same kind of command to a caller's CommandBuilder instead. Every
 * query, procedure and column name comes from StringTable.goq. Each method sets command text on
 * DBC first and binds its values after it, so calls on one instance have to follow one another
 * rather than overlap. The amount and quantity conversions share one rule: the string Binder.mlj
 * derives from a store address decides whether a value is multiplied or divided by a rate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Holds one database session and two helpers built on it, and every public method reuses them, so
/// an instance serves one sequence of calls at a time.
/// </summary>
internal sealed class RecordRepository
{
    /// <summary>
    /// Session passed to the constructor; LoadOwnerDetails uses it again to build a fresh
    /// QueryRunner.
    /// </summary>
    DbSession2 Db;
    /// <summary>
    /// Shared runner for every immediate query and command. Each method overwrites its command text
    /// and values, and LoadOwnerDetails replaces the instance itself.
    /// </summary>
    QueryRunner DBC;
    /// <summary>
    /// Built on the same session; the string its mlj call returns for a store address picks
    /// multiply or divide in the amount conversions.
    /// </summary>
    ComboBinder Binder;
    ValueConverter NP = new ValueConverter();

    /// <summary>
    /// Builds both helpers over the given session, so every query from this instance goes through
    /// that one session; a null session is handed on to both helpers as it is.
    /// </summary>
    public RecordRepository(DbSession2 _Db)
    {
        Db = _Db;
        DBC = new QueryRunner(Db);
        Binder = new ComboBinder(Db);
    }

    /// <summary>
    /// Groups the four Kind values that every Kind-dispatching method below treats alike, so
    /// changing this set changes the columns or query chosen in all of them at once.
    /// </summary>
    private static bool IsStandardKind(string kind)
    {
        return kind == StringTable.goq(-1823325618) || kind == StringTable.goq(-1823325303)
            || kind == StringTable.goq(-1823325578) || kind == StringTable.goq(-1823360491);
    }

    /// <summary>
    /// Takes tax off Amount, converts the result by Xchg and runs a stored procedure at once with
    /// the converted amount, the account, the user and AppSettings.crw. Returns 0 when the run
    /// completes and 1 when it throws; the exception itself is swallowed. Example: Amount 200 and
    /// Tax 15 give 170 after tax, which becomes 340 on the multiply path with Xchg 2, or 85 on the
    /// divide path.
    /// </summary>
    public int SaveLineAmount(String AccountID, String UserName, double Amount, double Tax, String StoreAddress, double Xchg)
    {
        int Result = -1;

        double doPosAmount = 0;

        string ofAmount = Binder.mlj(StoreAddress);

        // Tax is a percentage taken off the amount itself; a zero or negative Tax leaves Amount
        // unchanged.
        if (Tax > 0)
        {
            Amount -= Tax / 100 * Amount;
        }

        // An empty mlj result also takes the multiply path. A result that matches neither value
        // leaves doPosAmount at 0, and that 0 is still saved.
        if (ofAmount.Equals(StringTable.goq(-1823342920)) || ofAmount.Equals(String.Empty))
        {
            doPosAmount = Amount * Xchg;
        }
        else if (ofAmount.Equals(StringTable.goq(-1823373937)))
        {
            doPosAmount = Amount / Xchg;
        }

        // The procedure name goes in first, then one named value per call. AppendSaveLineAmount
        // binds the same data under StringTable entries of its own, so a change to one set of
        // names does not carry over to the other.
        DBC.ofu(StringTable.goq(-1823196555));
        DBC.ofu(StringTable.goq(-1823196620), doPosAmount);
        DBC.ofu(StringTable.goq(-1823402777), AccountID);
        DBC.ofu(StringTable.goq(-1823443082), UserName);
        DBC.ofu(StringTable.goq(-1823260513), AppSettings.crw);

        // Only the run sits in the try; any exception from it lands in the catch, so a failed save
        // never reaches the caller as an exception.
        try
        {
            DBC.ofv();
            Result = 0;
        }
        catch (Exception)
        {
            Result = 1;
        }

        return Result;
    }

    /// <summary>
    /// Applies the same tax and rate conversion as SaveLineAmount, but adds the procedure call to
    /// SaveToDatabase instead of running it through DBC. Always returns 0, whatever the builder
    /// does.
    /// </summary>
    public int AppendSaveLineAmount(String AccountID, String UserName, double Amount, double Tax, String StoreAddress, double Xchg, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;

        double doPosAmount = 0;

        string procedureName = String.Empty;
        string ofAmount = Binder.mlj(StoreAddress);

        // Same percentage deduction as SaveLineAmount: Amount 50 with Tax 10 becomes 45.
        if (Tax > 0)
        {
            Amount -= Tax / 100 * Amount;
        }

        // Same mode rule as SaveLineAmount: an empty result or the first value multiplies, the
        // second divides, and anything else keeps 0.
        if (ofAmount.Equals(StringTable.goq(-1823342920)) || ofAmount.Equals(String.Empty))
        {
            doPosAmount = Amount * Xchg;
        }
        else if (ofAmount.Equals(StringTable.goq(-1823373937)))
        {
            doPosAmount = Amount / Xchg;
        }

        procedureName = StringTable.goq(-1823196555);
        // Starts a stored-procedure entry on the builder, names the procedure, binds four values
        // and ends the entry with the argument-less vun call, as every Append method here does.
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823196638), doPosAmount);
        SaveToDatabase.vun(StringTable.goq(-1823381983), AccountID);
        SaveToDatabase.vun(StringTable.goq(-1823382004), UserName);
        SaveToDatabase.vun(StringTable.goq(-1823196629), AppSettings.crw);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Reads one stored number for Code and UserName and scales it by Factor in the direction set
    /// by the store address, rounded to AppSettings.crw digits. Returns -1 when the fill fails,
    /// when no row comes back, or when the mode matches neither branch; rounding leaves -1 as -1.
    /// Example: a stored 12.5 with Factor 4 gives 50 on the multiply path and 3.125 on the divide
    /// path, before rounding.
    /// </summary>
    public double ConvertQuantity(string Code, string UserName, string StoreAddress, double Factor)
    {
        double dResult;
        string strSQL = String.Empty;

        dResult = -1;
        double dValue = 0;

        string ofAmount = Binder.mlj(StoreAddress);

        // The query is built from three StringTable pieces joined in this order and passed as one
        // command text.
        strSQL = StringTable.goq(-1823196649);
        strSQL += StringTable.goq(-1823196510);
        strSQL += StringTable.goq(-1823195831);

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823443082), UserName);

        DataTable dt = null;
        // A fill result above zero is treated as failure, and the method returns -1 before dt is
        // read.
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        // Only the first row is read; any further rows are ignored.
        if (dt.Rows.Count > 0)
        {
            dValue = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            // The catch covers only exceptions thrown inside the branch. Dividing a double by a
            // zero Factor gives infinity or NaN, not an exception.
            try
            {
                if (ofAmount.Equals(StringTable.goq(-1823342920)) || ofAmount.Equals(String.Empty))
                {
                    dResult = dValue * Factor;
                }
                else if (ofAmount.Equals(StringTable.goq(-1823373937)))
                {
                    dResult = dValue / Factor;
                }
            }
            catch (Exception)
            {
                dResult = 0;
            }
        }

        // Math.Round takes AppSettings.crw as a digit count. The count has to lie between 0 and
        // 15, or Round throws ArgumentOutOfRangeException.
        dResult = Math.Round(dResult, AppSettings.crw);
        return dResult;
    }

    /// <summary>
    /// Runs one lookup with seven bound values and returns a number from the first row. It returns
    /// 0 when the fill fails or no row comes back, so 0 stands both for a stored zero and for not
    /// found.
    /// </summary>
    public double FetchRateByCode(string Code, string Group, string Key, double Quantity, string Unit, double Price, string RateCode)
    {
        double dResult = 0;

        DBC.ofu(StringTable.goq(-1823195677));
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823196034), Group);
        DBC.ofu(StringTable.goq(-1823402825), Key);
        DBC.ofu(StringTable.goq(-1823196077), Quantity);
        DBC.ofu(StringTable.goq(-1823196067), Unit);
        DBC.ofu(StringTable.goq(-1823196112), Price);
        DBC.ofu(StringTable.goq(-1823196125), RateCode);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430332)]);
        }

        return dResult;
    }

    /// <summary>
    /// Same lookup shape as FetchRateByCode without RateCode and with its own query text, but the
    /// result is rounded to AppSettings.crw digits; the 0 default is rounded too and stays 0.
    /// </summary>
    public double FetchRoundedRate(string Code, string Group, string Key, double Quantity, string Unit, double Price)
    {
        double dResult = 0;

        DBC.ofu(StringTable.goq(-1823196141));
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823196034), Group);
        DBC.ofu(StringTable.goq(-1823402825), Key);
        DBC.ofu(StringTable.goq(-1823196077), Quantity);
        DBC.ofu(StringTable.goq(-1823196067), Unit);
        DBC.ofu(StringTable.goq(-1823196112), Price);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430332)]);
        }

        dResult = Math.Round(dResult, AppSettings.crw);
        return dResult;
    }

    /// <summary>
    /// Returns a total read from the first row for Code, Key and the two integer ids, or 0 when the
    /// fill fails or nothing matches.
    /// </summary>
    public double FetchTotalByIds(string Code, string Key, int FirstID, int SecondID)
    {
        double dResult = 0;

        DBC.ofu(StringTable.goq(-1823195972));
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823195289), Key);
        DBC.ofu(StringTable.goq(-1823195311), FirstID);
        DBC.ofu(StringTable.goq(-1823195326), SecondID);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823446520)]);
        }

        return dResult;
    }

    /// <summary>
    /// Returns true when the query for Code returns at least one row. It returns false both when
    /// nothing matches and when the fill fails, so a database error reads as not found.
    /// </summary>
    public bool RecordExists(string Code, string Key)
    {
        bool bResult = false;

        DBC.ofu(StringTable.goq(-1823195313));
        DBC.ofu(StringTable.goq(-1823195145), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return bResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            bResult = true;
        }

        return bResult;
    }

    /// <summary>
    /// Kind chooses between two query texts. The standard Kinds and one extra Kind use the query
    /// RecordExists runs, and one other Kind uses a second query. Any other Kind leaves the command
    /// text empty. The result is true only when a row comes back.
    /// </summary>
    public bool HasRecordsForType(string Code, string Key, string Kind)
    {
        bool bResult = false;
        string strSQL = String.Empty;

        if (IsStandardKind(Kind) || Kind == StringTable.goq(-1823325659))
        {
            strSQL = StringTable.goq(-1823195313);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strSQL = StringTable.goq(-1823195161);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823195145), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return bResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            bResult = true;
        }

        return bResult;
    }

    /// <summary>
    /// Covers the standard Kinds and two more with a single query text, so Kind only decides
    /// whether that text is set. The result is true only when a row comes back.
    /// </summary>
    public bool HasRecordsForCode(string Code, string Key, string Kind)
    {
        bool bResult = false;
        string strSQL = String.Empty;

        if (IsStandardKind(Kind) || Kind == StringTable.goq(-1823325659) || Kind == StringTable.goq(-1823325631))
        {
            strSQL = StringTable.goq(-1823195261);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823195145), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return bResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            bResult = true;
        }

        return bResult;
    }

    /// <summary>
    /// Returns 2 when the number in the first row's checked column is above zero, 3 when the fill
    /// succeeds but leaves dt null, and -1 on a fill failure or a zero value. Example: a value of 1
    /// gives 2, and a value of 0 gives -1.
    /// </summary>
    public int CheckDuplicateStatus(string Code, string Key, string Kind)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823195585));
        DBC.ofu(StringTable.goq(-1823195145), Code);
        DBC.ofu(StringTable.goq(-1823430595), Key);
        DBC.ofu(StringTable.goq(-1823195505), Kind);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt != null)
        {
            if (ValueConverter.yqm(dt.Rows[0][StringTable.goq(-1823363019)]) > 0)
            {
                Result = 2;
            }
        }
        else
        {
            Result = 3;
        }

        return Result;
    }

    /// <summary>
    /// Builds the query text by placing the Kind's key and value column names between three fixed
    /// pieces, and adds one more piece for one particular Kind. The return codes follow
    /// CheckDuplicateStatus: 2 for a positive number in the first row, 3 for a null table, and -1
    /// otherwise.
    /// </summary>
    public int CheckStatusByKind(string Code, string Key, string Value, string Kind)
    {
        int Result = -1;
        string strSQL = String.Empty;
        string strValueColumn = String.Empty;
        string strKeyColumn = String.Empty;

        // Kind picks a pair of column names. Kinds outside these three branches leave both names
        // empty, and the query built from them still runs.
        if (IsStandardKind(Kind))
        {
            strKeyColumn = StringTable.goq(-1823202945);
            strValueColumn = StringTable.goq(-1823202968);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strKeyColumn = StringTable.goq(-1823202981);
            strValueColumn = StringTable.goq(-1823203003);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strKeyColumn = StringTable.goq(-1823203018);
            strValueColumn = StringTable.goq(-1823203040);
        }

        // The column names come from the string table rather than from the caller, so only Code,
        // Value and Kind travel as bound values.
        strSQL = StringTable.goq(-1823203056) + strKeyColumn + StringTable.goq(-1823203221) + strValueColumn + StringTable.goq(-1823203251);
        // The extra piece goes after the whole base text, so it only extends the end of the query
        // for this one Kind.
        if (Kind.Equals(StringTable.goq(-1823325631)))
        {
            strSQL += StringTable.goq(-1823203299);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823203092), Code);
        DBC.ofu(StringTable.goq(-1823203111), Value);
        DBC.ofu(StringTable.goq(-1823195505), Kind);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt != null)
        {
            if (ValueConverter.yqm(dt.Rows[0][StringTable.goq(-1823363019)]) > 0)
            {
                Result = 2;
            }
        }
        else
        {
            Result = 3;
        }

        return Result;
    }

    /// <summary>
    /// Like CheckStatusByKind, but keyed on Code alone, with one column per Kind and a different
    /// closing piece; it returns the same codes 2, 3 and -1.
    /// </summary>
    public int CheckStatusByCode(string Code, string Kind)
    {
        int Result = -1;
        string strSQL = String.Empty;
        string strKeyColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strKeyColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strKeyColumn = StringTable.goq(-1823203018);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strKeyColumn = StringTable.goq(-1823203127);
        }

        strSQL = StringTable.goq(-1823203056) + strKeyColumn + StringTable.goq(-1823203138);
        if (Kind.Equals(StringTable.goq(-1823325631)))
        {
            strSQL += StringTable.goq(-1823203299);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823203092), Code);
        DBC.ofu(StringTable.goq(-1823195505), Kind);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt != null)
        {
            if (ValueConverter.yqm(dt.Rows[0][StringTable.goq(-1823363019)]) > 0)
            {
                Result = 2;
            }
        }
        else
        {
            Result = 3;
        }

        return Result;
    }

    /// <summary>
    /// Deletes at once the rows of one table whose Kind-dependent key column matches Code and whose
    /// kind column matches Kind. Returns 0 on success; on an exception it shows the message in a
    /// box and returns 1.
    /// </summary>
    public int ExecuteAndReport(string Code, string Kind)
    {
        int Result = -1;
        string strKeyColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strKeyColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strKeyColumn = StringTable.goq(-1823203127);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strKeyColumn = StringTable.goq(-1823203018);
        }

        // The delete is built condition by condition: each call names a column, the shared
        // comparison token and a value. Every condition but the last carries the same joining
        // token and the last carries an empty one, so adding a condition means giving the old last
        // one the joining token.
        DBC.ofu(QueryRunner.CommandOption.Delete, StringTable.goq(-1823255228));
        DBC.ofu(strKeyColumn, StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        DBC.ofu(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, String.Empty);

        try
        {
            // Only this call sits in the try, so exceptions raised while the delete is being built
            // above are not caught here.
            DBC.ofw();
            Result = 0;
        }
        catch (Exception er)
        {
            Result = 1;
            // The message box is modal, so a caller on the UI thread sees the result 1 only after
            // the user dismisses it.
            MessageBox.Show(StringTable.goq(-1823202438) + er.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        return Result;
    }

    /// <summary>
    /// Adds to SaveToDatabase the same delete as ExecuteAndReport, with the same mapping from Kind
    /// to column. Always returns 0, since no database result is read here.
    /// </summary>
    public int AppendStatusCommand(string Code, string Kind, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string strKeyColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strKeyColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strKeyColumn = StringTable.goq(-1823203127);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strKeyColumn = StringTable.goq(-1823203018);
        }

        // The condition order and joining tokens match ExecuteAndReport, so the queued form and
        // the immediate form select the same rows.
        SaveToDatabase.vum(CommandBuilder.BuilderMode.Delete, StringTable.goq(-1823255228));
        SaveToDatabase.vum(strKeyColumn, StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, String.Empty);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Deletes at once the rows matching Code in a Kind-dependent key column, plus Key, Kind, and
    /// Value in a Kind-dependent value column, all joined. Returns 0, or 1 after showing the error
    /// in a box.
    /// </summary>
    public int ExecuteKindedCommand(string Code, string Key, string Value, string Kind)
    {
        int Result = -1;
        string strValueColumn = String.Empty;
        string strKeyColumn = String.Empty;

        // Four Kind groups each get their own pair of key and value columns; any other Kind leaves
        // both names empty.
        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
            strKeyColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strValueColumn = StringTable.goq(-1823202489);
            strKeyColumn = StringTable.goq(-1823203127);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strValueColumn = StringTable.goq(-1823203040);
            strKeyColumn = StringTable.goq(-1823203018);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823255049);
            strKeyColumn = StringTable.goq(-1823255072);
        }

        DBC.ofu(QueryRunner.CommandOption.Delete, StringTable.goq(-1823255228));
        DBC.ofu(strKeyColumn, StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        DBC.ofu(StringTable.goq(-1823382102), StringTable.goq(-1823358931), Key, StringTable.goq(-1823447335));
        DBC.ofu(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, StringTable.goq(-1823447335));
        // Value is the final condition, so it carries the empty joining token.
        DBC.ofu(strValueColumn, StringTable.goq(-1823358931), Value, String.Empty);

        try
        {
            DBC.ofw();
            Result = 0;
        }
        catch (Exception er)
        {
            Result = 1;
            MessageBox.Show(StringTable.goq(-1823202438) + er.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        return Result;
    }

    /// <summary>
    /// Queued twin of ExecuteKindedCommand, with the same mapping and condition order. Returns 0
    /// whatever the builder does.
    /// </summary>
    public int AppendKindedCommand(string Code, string Key, string Value, string Kind, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string strValueColumn = String.Empty;
        string strKeyColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
            strKeyColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strValueColumn = StringTable.goq(-1823202489);
            strKeyColumn = StringTable.goq(-1823203127);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strValueColumn = StringTable.goq(-1823203040);
            strKeyColumn = StringTable.goq(-1823203018);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823255049);
            strKeyColumn = StringTable.goq(-1823255072);
        }

        SaveToDatabase.vum(CommandBuilder.BuilderMode.Delete, StringTable.goq(-1823255228));
        SaveToDatabase.vum(strKeyColumn, StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823382102), StringTable.goq(-1823358931), Key, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, StringTable.goq(-1823447335));
        SaveToDatabase.vum(strValueColumn, StringTable.goq(-1823358931), Value, String.Empty);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Same delete as ExecuteKindedCommand, except that Code is always matched in one fixed column
    /// and only the value column changes with Kind.
    /// </summary>
    public int ExecuteTypedCommand(string Code, string Key, string Value, string Kind)
    {
        int Result = -1;
        string strValueColumn = String.Empty;

        // For one Kind this value-column mapping differs from ExecuteKindedCommand: it points to a
        // different StringTable entry here.
        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823203003);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strValueColumn = StringTable.goq(-1823202489);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strValueColumn = StringTable.goq(-1823203040);
        }

        DBC.ofu(QueryRunner.CommandOption.Delete, StringTable.goq(-1823255228));
        DBC.ofu(StringTable.goq(-1823202502), StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        DBC.ofu(StringTable.goq(-1823382102), StringTable.goq(-1823358931), Key, StringTable.goq(-1823447335));
        DBC.ofu(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, StringTable.goq(-1823447335));
        DBC.ofu(strValueColumn, StringTable.goq(-1823358931), Value, String.Empty);

        try
        {
            DBC.ofw();
            Result = 0;
        }
        catch (Exception er)
        {
            Result = 1;
            MessageBox.Show(StringTable.goq(-1823202438) + er.Message, StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        return Result;
    }

    /// <summary>
    /// Queued twin of ExecuteTypedCommand, with the same fixed Code column and the same
    /// value-column mapping.
    /// </summary>
    public int AppendTypedCommand(string Code, string Key, string Value, string Kind, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string strValueColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823203003);
        }
        else if (Kind == StringTable.goq(-1823325636))
        {
            strValueColumn = StringTable.goq(-1823202489);
        }
        else if (Kind == StringTable.goq(-1823325631))
        {
            strValueColumn = StringTable.goq(-1823203040);
        }

        SaveToDatabase.vum(CommandBuilder.BuilderMode.Delete, StringTable.goq(-1823255228));
        SaveToDatabase.vum(StringTable.goq(-1823202502), StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823382102), StringTable.goq(-1823358931), Key, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823203189), StringTable.goq(-1823358931), Kind, StringTable.goq(-1823447335));
        SaveToDatabase.vum(strValueColumn, StringTable.goq(-1823358931), Value, String.Empty);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Inserts one row at once holding Value and Reference in Kind-dependent columns, plus Key,
    /// Code, the current local time, a fixed status token and Kind. Only the standard Kinds and one
    /// extra Kind have columns. On an exception it passes the message to
    /// DialogLauncher.ShowEditDialog and returns 1.
    /// </summary>
    public int ExecuteAuditedCommand(string Code, string Key, string Value, string Reference, string Kind)
    {
        int Result = -1;
        string strValueColumn = String.Empty;
        string strReferenceColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
            strReferenceColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823255049);
            strReferenceColumn = StringTable.goq(-1823255072);
        }

        DBC.ofu(QueryRunner.CommandOption.Insert, StringTable.goq(-1823255228));
        DBC.ofv(strValueColumn, Value);
        DBC.ofv(StringTable.goq(-1823382102), Key);
        DBC.ofv(StringTable.goq(-1823202502), Code);
        DBC.ofv(strReferenceColumn, Reference);
        // DateTime.Now is this machine's local clock, not the time FetchServerDate reads from the
        // database.
        DBC.ofv(StringTable.goq(-1823342991), DateTime.Now);
        // The status column always gets the same fixed token; no status is taken from the caller
        // here.
        DBC.ofv(StringTable.goq(-1823202523), StringTable.goq(-1823358843));
        DBC.ofv(StringTable.goq(-1823203189), Kind);

        try
        {
            DBC.ofw();
            Result = 0;
        }
        catch (Exception er)
        {
            Result = 1;
            DialogLauncher.ShowEditDialog(StringTable.goq(-1823202538), er.Message + StringTable.goq(-1823202316));
        }

        return Result;
    }

    /// <summary>
    /// Queued twin of ExecuteAuditedCommand. The timestamp is taken at the moment this method adds
    /// the command to the builder.
    /// </summary>
    public int AppendAuditedCommand(string Code, string Key, string Value, string Reference, string Kind, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string strValueColumn = String.Empty;
        string strReferenceColumn = String.Empty;

        if (IsStandardKind(Kind))
        {
            strValueColumn = StringTable.goq(-1823202968);
            strReferenceColumn = StringTable.goq(-1823202945);
        }
        else if (Kind == StringTable.goq(-1823325659))
        {
            strValueColumn = StringTable.goq(-1823255049);
            strReferenceColumn = StringTable.goq(-1823255072);
        }

        SaveToDatabase.vum(CommandBuilder.BuilderMode.Insert, StringTable.goq(-1823255228));
        SaveToDatabase.vun(strValueColumn, Value);
        SaveToDatabase.vun(StringTable.goq(-1823382102), Key);
        SaveToDatabase.vun(StringTable.goq(-1823202502), Code);
        SaveToDatabase.vun(strReferenceColumn, Reference);
        SaveToDatabase.vun(StringTable.goq(-1823342991), DateTime.Now);
        SaveToDatabase.vun(StringTable.goq(-1823202523), StringTable.goq(-1823358843));
        SaveToDatabase.vun(StringTable.goq(-1823203189), Kind);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Runs one lookup through DBC with Code, Item, Unit, Link, Group, Status and Key bound.
    /// </summary>
    public int CheckExistingEntry(string Code, string Key, string Item, string Unit, string Link, string Group, string Status)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823202351));
        DBC.ofu(StringTable.goq(-1823202502), Code);
        DBC.ofu(StringTable.goq(-1823374217), Item);
        DBC.ofu(StringTable.goq(-1823202714), Unit);
        DBC.ofu(StringTable.goq(-1823202730), Link);
        DBC.ofu(StringTable.goq(-1823343491), Group);
        DBC.ofu(StringTable.goq(-1823202523), Status);
        DBC.ofu(StringTable.goq(-1823382102), Key);

        DataTable dt = null;
        DBC.ofu(StringTable.goq(-1823345680), ref dt);

        return Result;
    }

    /// <summary>
    /// Queues a stored procedure that takes the same seven values CheckExistingEntry binds, under a
    /// procedure name of its own, and returns 0.
    /// </summary>
    public int AppendExistingEntryCheck(string Code, string Key, string Item, string Unit, string Link, string Group, string Status, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        procedureName = StringTable.goq(-1823202750);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823202502), Code);
        SaveToDatabase.vun(StringTable.goq(-1823374217), Item);
        SaveToDatabase.vun(StringTable.goq(-1823202714), Unit);
        SaveToDatabase.vun(StringTable.goq(-1823202730), Link);
        SaveToDatabase.vun(StringTable.goq(-1823343491), Group);
        SaveToDatabase.vun(StringTable.goq(-1823202523), Status);
        SaveToDatabase.vun(StringTable.goq(-1823382102), Key);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Runs one lookup through DBC with Code, Item, Group and Status bound.
    /// </summary>
    public int CheckRecordPresence(string Code, string Item, string Group, string Status)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823202608));
        DBC.ofu(StringTable.goq(-1823202502), Code);
        DBC.ofu(StringTable.goq(-1823374217), Item);
        DBC.ofu(StringTable.goq(-1823343491), Group);
        DBC.ofu(StringTable.goq(-1823202523), Status);

        DataTable dt = null;
        DBC.ofu(StringTable.goq(-1823345680), ref dt);

        return Result;
    }

    /// <summary>
    /// Queues a stored procedure with Code, Item, Group and Status, bound under the same value
    /// names CheckRecordPresence uses.
    /// </summary>
    public int AppendRecordPresenceCheck(string Code, string Item, string Group, string Status, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        procedureName = StringTable.goq(-1823202687);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823202502), Code);
        SaveToDatabase.vun(StringTable.goq(-1823374217), Item);
        SaveToDatabase.vun(StringTable.goq(-1823343491), Group);
        SaveToDatabase.vun(StringTable.goq(-1823202523), Status);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Runs one lookup keyed on Link rather than Code, together with Item, Group and Status.
    /// </summary>
    public int CheckLinkedRecord(string Link, string Item, string Group, string Status)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823201993));
        DBC.ofu(StringTable.goq(-1823202730), Link);
        DBC.ofu(StringTable.goq(-1823374217), Item);
        DBC.ofu(StringTable.goq(-1823343491), Group);
        DBC.ofu(StringTable.goq(-1823202523), Status);

        DataTable dt = null;
        DBC.ofu(StringTable.goq(-1823345680), ref dt);

        return Result;
    }

    /// <summary>
    /// Queues a stored procedure on Link, Item, Group and Status, bound under the same names
    /// CheckLinkedRecord uses.
    /// </summary>
    public int AppendLinkedRecordCheck(string Link, string Item, string Group, string Status, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        procedureName = StringTable.goq(-1823201815);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823202730), Link);
        SaveToDatabase.vun(StringTable.goq(-1823374217), Item);
        SaveToDatabase.vun(StringTable.goq(-1823343491), Group);
        SaveToDatabase.vun(StringTable.goq(-1823202523), Status);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Runs one lookup through DBC with Link, Group and Status bound.
    /// </summary>
    public int CheckAssignment(string Link, string Group, string Status)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823201920));
        DBC.ofu(StringTable.goq(-1823202730), Link);
        DBC.ofu(StringTable.goq(-1823343491), Group);
        DBC.ofu(StringTable.goq(-1823202523), Status);

        DataTable dt = null;
        DBC.ofu(StringTable.goq(-1823345680), ref dt);

        return Result;
    }

    /// <summary>
    /// Queues a stored procedure with the same three values CheckAssignment binds.
    /// </summary>
    public int AppendAssignmentCheck(string Link, string Group, string Status, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        procedureName = StringTable.goq(-1823202225);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823202730), Link);
        SaveToDatabase.vun(StringTable.goq(-1823343491), Group);
        SaveToDatabase.vun(StringTable.goq(-1823202523), Status);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Returns a name from the first matching row, or an empty string on a fill failure or no
    /// match.
    /// </summary>
    public string FetchNameByCode(string Code)
    {
        string strResult = String.Empty;

        DBC.ofu(StringTable.goq(-1823202053));
        DBC.ofu(StringTable.goq(-1823430595), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return strResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            strResult = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
        }

        return strResult;
    }

    /// <summary>
    /// Walks every returned row and keeps the value from the last one, so with several matches the
    /// result depends on the query's row order; no rows give an empty string.
    /// </summary>
    public string FetchLastNameByCode(string Code)
    {
        string strResult = String.Empty;

        DBC.ofu(StringTable.goq(-1823202118));
        DBC.ofu(StringTable.goq(-1823430595), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return strResult;
        }

        foreach (DataRow dr in dt.Rows)
        {
            strResult = ValueConverter.yqk(dr[StringTable.goq(-1823350179)]);
        }

        return strResult;
    }

    /// <summary>
    /// Multiplies Value by a factor read for Code and Key. When the fill fails or nothing matches
    /// it returns Value unchanged, which acts as a factor of 1. Example: a factor of 2.5 and Value
    /// 4 give 10. ConfirmOverdraft runs this before its balance check.
    /// </summary>
    public double FetchScaledValue(string Code, string Key, double Value)
    {
        double dResult = Value;

        DBC.ofu(StringTable.goq(-1823201417));
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823402825), Key);
        DBC.ofu(StringTable.goq(-1823196077), Value);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430210)]) * Value;
        }

        return dResult;
    }

    /// <summary>
    /// Returns the number stored for the Code and Key pair from the first row, or 0 on a fill
    /// failure or no match.
    /// </summary>
    public double FetchValueByPair(string Code, string Key)
    {
        double dResult = 0;

        DBC.ofu(StringTable.goq(-1823201487));
        DBC.ofu(StringTable.goq(-1823430595), Code);
        DBC.ofu(StringTable.goq(-1823402825), Key);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt != null && dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823373847)]);
        }

        return dResult;
    }

    /// <summary>
    /// Clamps Total and Used to Limit, stores their difference through one procedure, then runs a
    /// second procedure on Key, both at once. Example: Limit 100, Used 120 and Total 150 clamp to
    /// 100 minus 100, a balance of 0; Limit 100, Used 30 and Total 80 give 50. The returned value
    /// is the second run's result, and exceptions from either run reach the caller.
    /// </summary>
    public int SaveRangeEntry(string Code, string Key, string Store, double Limit, double Used, double Total)
    {
        double doBalance = 0;
        int Result = -1;
        string procedureName = String.Empty;

        // A blank or whitespace-only Code stops before any database work and returns -1; a null
        // Code throws on Trim.
        if (Code.Trim().Equals(String.Empty))
        {
            return Result;
        }

        if (Total > Limit)
        {
            Total = Limit;
        }
        if (Used > Limit)
        {
            Used = Limit;
        }

        // Both values are clamped only from above, so a negative Used raises the balance past
        // Total: Used -10 with Total 80 gives 90.
        doBalance = Total - Used;

        procedureName = StringTable.goq(-1823201523);
        DBC.ofu(procedureName);
        DBC.ofu(StringTable.goq(-1823201401), doBalance);
        DBC.ofu(StringTable.goq(-1823203111), Code);
        DBC.ofu(StringTable.goq(-1823430595), Store);
        Result = DBC.ofv();

        // The second procedure runs only after the balance procedure, and its result replaces the
        // first one in Result.
        procedureName = StringTable.goq(-1823201679);
        DBC.ofu(procedureName);
        DBC.ofu(StringTable.goq(-1823373491), Key);
        Result = DBC.ofv();

        return Result;
    }

    /// <summary>
    /// Queued form of SaveRangeEntry, with the same blank-Code guard and clamping. It adds two
    /// stored-procedure entries whose procedure and value names come from StringTable entries other
    /// than those SaveRangeEntry uses.
    /// </summary>
    public int AppendRangeEntry(string Code, string Key, string Store, double Limit, double Used, double Total, ref CommandBuilder SaveToDatabase)
    {
        double doBalance = 0;
        int Result = -1;
        string procedureName = String.Empty;

        if (Code.Trim().Equals(String.Empty))
        {
            return Result;
        }

        if (Total > Limit)
        {
            Total = Limit;
        }
        if (Used > Limit)
        {
            Used = Limit;
        }

        // Same balance rule as SaveRangeEntry: Limit 60, Used 20 and Total 90 clamp Total to 60,
        // so 40 is queued.
        doBalance = Total - Used;

        procedureName = StringTable.goq(-1823201556);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823200921), doBalance);
        SaveToDatabase.vun(StringTable.goq(-1823374217), Code);
        SaveToDatabase.vun(StringTable.goq(-1823382102), Store);
        SaveToDatabase.vun();

        // The second entry is added after the first, so the builder holds them in that order.
        procedureName = StringTable.goq(-1823200944);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823373964), Key);
        SaveToDatabase.vun();

        return Result;
    }

    public int NoOpRangeAppend(string Code, string Key, string Store, double Limit, double Used, double Total, ref CommandBuilder SaveToDatabase)
    {
        return 0;
    }

    /// <summary>
    /// Runs one procedure with Amount and Code at once and returns its result unchanged. There is
    /// no try here, so an exception reaches the caller.
    /// </summary>
    public int SaveAmountEntry(string Code, double Amount)
    {
        DBC.ofu(StringTable.goq(-1823200820));
        DBC.ofu(StringTable.goq(-1823201193), Amount);
        DBC.ofu(StringTable.goq(-1823373491), Code);
        return DBC.ofv();
    }

    /// <summary>
    /// Queues the procedure SaveAmountEntry runs, binding Amount and Code under value names from
    /// separate StringTable entries.
    /// </summary>
    public int AppendAmountEntry(string Code, double Amount, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        procedureName = StringTable.goq(-1823200820);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823201216), Amount);
        SaveToDatabase.vun(StringTable.goq(-1823373964), Code);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Returns 0 at once for a blank Key, -1 when the fill fails or no row matches, and otherwise
    /// the first row's number; a null Key throws on Trim.
    /// </summary>
    public double FetchBalanceByKey(string Key)
    {
        double dResult = -1;

        if (Key.Trim().Equals(String.Empty))
        {
            dResult = 0;
            return dResult;
        }

        DBC.ofu(StringTable.goq(-1823201204));
        DBC.ofu(StringTable.goq(-1823400973), Key);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return dResult;
        }

        if (dt.Rows.Count > 0)
        {
            dResult = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823339411)]);
        }

        return dResult;
    }

    /// <summary>
    /// Runs only when the trimmed Mode equals one fixed token; any other Mode returns -1 without a
    /// query. Returns 0 when the lookup on account, reference, user and amount finds a row, and -1
    /// otherwise.
    /// </summary>
    public int CheckPendingEntry(string AccountID, string Reference, string UserName, double Amount, string Mode)
    {
        int Result = -1;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        DBC.ofu(StringTable.goq(-1823201045));
        DBC.ofu(StringTable.goq(-1823402777), AccountID);
        DBC.ofu(StringTable.goq(-1823345564), Reference);
        DBC.ofu(StringTable.goq(-1823443082), UserName);
        DBC.ofu(StringTable.goq(-1823259303), Amount);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Queues a stored procedure with the same four values as CheckPendingEntry, gated by the same
    /// fixed-token test on Mode. A failing Mode leaves the builder untouched.
    /// </summary>
    public int AppendPendingEntry(string AccountID, string Reference, string UserName, double Amount, string Mode, ref CommandBuilder SaveToDatabase)
    {
        int Result = -1;
        string procedureName = String.Empty;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        procedureName = StringTable.goq(-1823201130);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823381983), AccountID);
        SaveToDatabase.vun(StringTable.goq(-1823359020), Reference);
        SaveToDatabase.vun(StringTable.goq(-1823382004), UserName);
        SaveToDatabase.vun(StringTable.goq(-1823384664), Amount);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Like AppendPendingEntry, with a different procedure and Flag as one more bound value.
    /// </summary>
    public int AppendFlaggedEntry(string AccountID, string Reference, string UserName, double Amount, string Mode, bool Flag, ref CommandBuilder SaveToDatabase)
    {
        int Result = -1;
        string procedureName = String.Empty;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        procedureName = StringTable.goq(-1823200420);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823381983), AccountID);
        SaveToDatabase.vun(StringTable.goq(-1823359020), Reference);
        SaveToDatabase.vun(StringTable.goq(-1823382004), UserName);
        SaveToDatabase.vun(StringTable.goq(-1823384664), Amount);
        SaveToDatabase.vun(StringTable.goq(-1823200266), Flag);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Gated on Mode like CheckPendingEntry. Returns 0 when the lookup on seven values finds a row,
    /// and -1 on a Mode mismatch, fill failure or no match. Its command text is the same
    /// StringTable entry AppendAuditEntry queues as a procedure.
    /// </summary>
    public int CheckAuditEntry(string AccountID, string Reference, string UserName, double Amount, string Unit, string Note, double Rate, string Mode)
    {
        int Result = -1;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        DBC.ofu(StringTable.goq(-1823200285));
        DBC.ofu(StringTable.goq(-1823402777), AccountID);
        DBC.ofu(StringTable.goq(-1823200653), Reference);
        DBC.ofu(StringTable.goq(-1823200669), UserName);
        DBC.ofu(StringTable.goq(-1823200685), Amount);
        DBC.ofu(StringTable.goq(-1823200676), Unit);
        DBC.ofu(StringTable.goq(-1823200692), Note);
        DBC.ofu(StringTable.goq(-1823200708), Rate);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Queues the audit procedure with seven values when Mode passes. On a Mode mismatch nothing is
    /// added, and the method returns 0, the same value as after queuing.
    /// </summary>
    public int AppendAuditEntry(string AccountID, string Reference, string UserName, double Amount, string Unit, string Note, double Rate, string Mode, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        procedureName = StringTable.goq(-1823200285);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823381983), AccountID);
        SaveToDatabase.vun(StringTable.goq(-1823200727), Reference);
        SaveToDatabase.vun(StringTable.goq(-1823200744), UserName);
        SaveToDatabase.vun(StringTable.goq(-1823200757), Amount);
        SaveToDatabase.vun(StringTable.goq(-1823200521), Unit);
        SaveToDatabase.vun(StringTable.goq(-1823200538), Note);
        SaveToDatabase.vun(StringTable.goq(-1823200559), Rate);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Extends AppendAuditEntry with two flags and a procedure name of its own; the Mode gate and
    /// the return value follow AppendAuditEntry.
    /// </summary>
    public int AppendFlaggedAuditEntry(string AccountID, string Reference, string UserName, double Amount, string Unit, string Note, double Rate, string Mode,
                                        bool FirstFlag, bool SecondFlag, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;
        string procedureName = String.Empty;

        if (!Mode.Trim().Equals(StringTable.goq(-1823344838)))
        {
            return Result;
        }

        procedureName = StringTable.goq(-1823200547);
        SaveToDatabase.vum(CommandBuilder.BuilderMode.StoredProcedure, StringTable.goq(-1823342920));
        SaveToDatabase.vum(procedureName);
        SaveToDatabase.vun(StringTable.goq(-1823381983), AccountID);
        SaveToDatabase.vun(StringTable.goq(-1823200727), Reference);
        SaveToDatabase.vun(StringTable.goq(-1823200744), UserName);
        SaveToDatabase.vun(StringTable.goq(-1823200757), Amount);
        SaveToDatabase.vun(StringTable.goq(-1823200521), Unit);
        SaveToDatabase.vun(StringTable.goq(-1823200538), Note);
        SaveToDatabase.vun(StringTable.goq(-1823200559), Rate);
        SaveToDatabase.vun(StringTable.goq(-1823199930), FirstFlag);
        SaveToDatabase.vun(StringTable.goq(-1823199949), SecondFlag);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Returns 0 when the lookup on Code and Key finds a row, and -1 on no row or a fill failure.
    /// </summary>
    public int CheckHasRows(string Code, string Key)
    {
        int Result = -1;

        DBC.ofu(StringTable.goq(-1823199940));
        DBC.ofu(StringTable.goq(-1823373491), Code);
        DBC.ofu(StringTable.goq(-1823203111), Key);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Shows the picture and caption stored for Code. The query text's format placeholder receives
    /// the image column only when AppSettings.cui is set, so with it unset no image is read and the
    /// picture stays cleared.
    /// </summary>
    public int LoadPictureAndCaption(string Code, PictureEdit Picture, LabelControl Caption)
    {
        int Result = -1;
        string strSQL = String.Empty;
        string strImageColumn = StringTable.goq(-1823199777);

        strSQL = StringTable.goq(-1823199793);
        if (AppSettings.cui)
        {
            strSQL = string.Format(strSQL, strImageColumn);
        }
        else
        {
            strSQL = string.Format(strSQL, String.Empty);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823430595), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        // Clearing happens only after a successful fill, so a failed fill leaves the previous
        // picture and caption on screen.
        Picture.Image = null;
        Caption.Text = String.Empty;

        if (dt.Rows.Count > 0)
        {
            if (AppSettings.cui)
            {
                Picture.Image = ValueConverter.yqq(dt.Rows[0][StringTable.goq(-1823430975)]);
                // The caption is set only when an image came back, so a row without an image
                // leaves the caption empty.
                if (Picture.Image != null)
                {
                    Caption.Text = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
                }
            }
            // 0 means a row was found, even when AppSettings.cui is unset and nothing was shown.
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Delegates to LoadPictureRecordByMode with no filter, ConvertMode.None and AllowSelect false,
    /// so the query gets no mode fragment; Category is still filled.
    /// </summary>
    public int LoadPictureRecordDefault(string Code, PictureEdit Picture, LabelControl Caption, ref string ItemID, ref string Barcode, ref string ItemName,
                                        ref string ShortName, ref double Price, ref string Unit, ref string GroupCode, ref string Category)
    {
        return LoadPictureRecordByMode(Code, Picture, Caption, ref ItemID, ref Barcode, ref ItemName, ref ShortName, ref Price, ref Unit,
                                        String.Empty, ref GroupCode, ValueConverter.ConvertMode.None, false, ref Category);
    }

    /// <summary>
    /// Looks up an item by the upper-cased Code. Exactly one row fills every ref output and returns
    /// 0. Zero or several rows open a LookupDialog given Code, Mode and Filter. If zie then returns
    /// 1, the dialog's values are copied and the method returns 1; anything else returns -1 and
    /// leaves the ref values as passed in. The picture and caption are set only on the single-row
    /// path, and only when AppSettings.cui is set.
    /// </summary>
    public int LoadPictureRecordByMode(string Code, PictureEdit Picture, LabelControl Caption, ref string ItemID, ref string Barcode, ref string ItemName,
                                        ref string ShortName, ref double Price, ref string Unit, string Filter, ref string GroupCode,
                                        ValueConverter.ConvertMode Mode, bool AllowSelect, ref string Category)
    {
        DataTable dt;
        LookupDialog dlgLookup;
        string strSQL;
        int Result = -1;

        strSQL = String.Empty;
        string strImageColumn = StringTable.goq(-1823200224);

        strSQL = StringTable.goq(-1823200231);
        // Mode adds at most one fragment: Primary and Secondary each append their own, and None
        // appends nothing.
        if (Mode == ValueConverter.ConvertMode.Primary)
        {
            strSQL += StringTable.goq(-1823199483);
        }
        if (Mode == ValueConverter.ConvertMode.Secondary)
        {
            strSQL += StringTable.goq(-1823199260);
        }

        // The format runs on the whole text, fragment included, so braces in any piece are read as
        // format items.
        if (AppSettings.cui)
        {
            strSQL = string.Format(strSQL, strImageColumn);
        }
        else
        {
            strSQL = string.Format(strSQL, String.Empty);
        }

        DBC.ofu(strSQL);
        // Code is upper-cased with the current culture before binding; a null Code throws here.
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        // Exactly one row is required; several matches go to the dialog rather than taking the
        // first one.
        if (dt.Rows.Count == 1)
        {
            if (AppSettings.cui)
            {
                Picture.Image = ValueConverter.yqq(dt.Rows[0][StringTable.goq(-1823430975)]);
                if (Picture.Image != null)
                {
                    Caption.Text = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
                }
            }
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823381767)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, false, false, true, false, Mode, Filter);
            dlgLookup.zif(Code);
            // AllowSelect reaches the dialog through muj before zie is called.
            dlgLookup.muj(AllowSelect);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Category = dlgLookup.mus();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Same single-row-or-dialog lookup as LoadPictureRecordByMode, without picture, mode or
    /// category. The dialog gets ConvertMode.None, no filter, and false for muj.
    /// </summary>
    public int LoadItemFields(string Code, ref string ItemID, ref string Barcode, ref string ItemName, ref string ShortName, ref double Price, ref string Unit, ref string GroupCode)
    {
        LookupDialog dlgLookup;
        DataTable dt;
        string strSQL;
        int Result = -1;

        strSQL = StringTable.goq(-1823199289);
        // This query's placeholder is always filled with an empty string, so no image column is
        // ever requested here.
        strSQL = string.Format(strSQL, String.Empty);

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, false, false, true, false, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            dlgLookup.muj(false);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Same as LoadItemFields, with its own query text and the fourth LookupDialog flag set to
    /// false.
    /// </summary>
    public int LoadItemFieldsAlt(string Code, ref string ItemID, ref string Barcode, ref string ItemName, ref string ShortName, ref double Price, ref string Unit, ref string GroupCode)
    {
        LookupDialog dlgLookup;
        DataTable dt;
        string strSQL;
        int Result = -1;

        strSQL = StringTable.goq(-1823199544);
        strSQL = string.Format(strSQL, String.Empty);

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, false, false, false, false, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            dlgLookup.muj(false);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Unlike the single-row loaders, any positive row count takes the first row without a dialog,
    /// and only no match opens the dialog. The dialog path fills Brand, Category, SubCategory and
    /// Location but not Supplier, which keeps its passed-in value.
    /// </summary>
    public int LoadItemDetails(string Code, ref string ItemID, ref string Barcode, ref string ItemName, ref string ShortName, ref double Price, ref string Unit,
                                ref string GroupCode, ref string Supplier, ref string Brand, ref string Category, ref string SubCategory, ref string Location)
    {
        DataTable dt;
        int Result = -1;

        DBC.ofu(StringTable.goq(-1822961225));
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        // With several rows the first one wins, and which row comes first depends on the query.
        if (dt.Rows.Count > 0)
        {
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Supplier = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823372111)]);
            Brand = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823358977)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823381767)]);
            SubCategory = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823381787)]);
            Location = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823401054)]);
            Result = 0;
        }
        else
        {
            LookupDialog dlgLookup = new LookupDialog(true, true, true, true, true, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Brand = dlgLookup.mur();
                Category = dlgLookup.mus();
                SubCategory = dlgLookup.mut();
                Location = dlgLookup.muu();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Same flow as LoadItemDetails with its own query text. On the dialog path, Supplier is the
    /// only extra field filled; Brand, Category, SubCategory and Location keep their passed-in
    /// values.
    /// </summary>
    public int LoadItemDetailsAlt(string Code, ref string ItemID, ref string Barcode, ref string ItemName, ref string ShortName, ref double Price, ref string Unit,
                                    ref string GroupCode, ref string Supplier, ref string Brand, ref string Category, ref string SubCategory, ref string Location)
    {
        DataTable dt;
        int Result = -1;

        DBC.ofu(StringTable.goq(-1822961489));
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Supplier = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823372111)]);
            Brand = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823358977)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823381767)]);
            SubCategory = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823381787)]);
            Location = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823401054)]);
            Result = 0;
        }
        else
        {
            LookupDialog dlgLookup = new LookupDialog(true, true, true, true, true, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Supplier = dlgLookup.muv();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Returns the LoadUniqueRecord result and copies out only ItemID. One throwaway string is
    /// passed for five ref parameters, so they alias a single variable that holds whichever value
    /// was assigned last, and all of them are discarded.
    /// </summary>
    public int LoadFirstField(string Code, ref string ItemID)
    {
        string strCode = Code;
        string strItemID = String.Empty;
        string strUnused = String.Empty;
        double dbUnused = 0;

        int Result = LoadUniqueRecord(strCode, ref strItemID, ref strUnused, ref strUnused, ref strUnused, ref dbUnused, ref strUnused, ref strUnused);
        ItemID = strItemID;

        return Result;
    }

    /// <summary>
    /// Single-row-or-dialog lookup that fills seven fields. Returns 0 for a unique match, 1 for a
    /// dialog choice, and -1 for a fill failure or a dialog that does not return 1. The dialog here
    /// is built with all five flags true.
    /// </summary>
    public int LoadUniqueRecord(string Code, ref string ItemID, ref string Barcode, ref string ItemName, ref string ShortName, ref double Price, ref string Unit, ref string GroupCode)
    {
        DataTable dt;
        int Result = -1;

        DBC.ofu(StringTable.goq(-1822960760));
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Result = 0;
        }
        else
        {
            LookupDialog dlgLookup = new LookupDialog(true, true, true, true, true, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Picture-aware loader that also returns Tax as a string. Brand and Category come from columns
    /// other than those LoadItemDetails reads.
    /// </summary>
    public int LoadPictureRecordExtended(string Code, PictureEdit Picture, LabelControl Caption, ref string ItemID, ref string Barcode, ref string ItemName,
                                        ref string ShortName, ref double Price, ref string Unit, ref string Tax, ref string GroupCode, ref string Brand, ref string Category)
    {
        DataTable dt;
        LookupDialog dlgLookup;
        string strSQL;
        int Result = -1;

        strSQL = String.Empty;
        string strImageColumn = StringTable.goq(-1823200224);

        strSQL = StringTable.goq(-1822961013);
        if (AppSettings.cui)
        {
            strSQL = string.Format(strSQL, strImageColumn);
        }
        else
        {
            strSQL = string.Format(strSQL, String.Empty);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            if (AppSettings.cui)
            {
                Picture.Image = ValueConverter.yqq(dt.Rows[0][StringTable.goq(-1823430975)]);
                if (Picture.Image != null)
                {
                    Caption.Text = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
                }
            }
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            Tax = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823431051)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Brand = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823372034)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382413)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, true, true, true, true, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                Tax = dlgLookup.mup();
                GroupCode = dlgLookup.muq();
                Brand = dlgLookup.mur();
                Category = dlgLookup.mus();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Same as LoadPictureRecordExtended without Tax, with its own query text.
    /// </summary>
    public int LoadPictureRecord(string Code, PictureEdit Picture, LabelControl Caption, ref string ItemID, ref string Barcode, ref string ItemName,
                                ref string ShortName, ref double Price, ref string Unit, ref string GroupCode, ref string Brand, ref string Category)
    {
        DataTable dt;
        LookupDialog dlgLookup;
        string strSQL;
        int Result = -1;

        strSQL = String.Empty;
        string strImageColumn = StringTable.goq(-1823200224);

        strSQL = StringTable.goq(-1822960540);
        if (AppSettings.cui)
        {
            strSQL = string.Format(strSQL, strImageColumn);
        }
        else
        {
            strSQL = string.Format(strSQL, String.Empty);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            if (AppSettings.cui)
            {
                Picture.Image = ValueConverter.yqq(dt.Rows[0][StringTable.goq(-1823430975)]);
                if (Picture.Image != null)
                {
                    Caption.Text = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
                }
            }
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Brand = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823372034)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382413)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, true, true, true, true, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Brand = dlgLookup.mur();
                Category = dlgLookup.mus();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Same as LoadPictureRecord, with its own query text and a dialog built with only the first
    /// flag true.
    /// </summary>
    public int LoadPictureRecordAlt(string Code, PictureEdit Picture, LabelControl Caption, ref string ItemID, ref string Barcode, ref string ItemName,
                                    ref string ShortName, ref double Price, ref string Unit, ref string GroupCode, ref string Brand, ref string Category)
    {
        DataTable dt;
        LookupDialog dlgLookup;
        string strSQL;
        int Result = -1;

        strSQL = String.Empty;
        string strImageColumn = StringTable.goq(-1823200224);

        strSQL = StringTable.goq(-1822959781);
        if (AppSettings.cui)
        {
            strSQL = string.Format(strSQL, strImageColumn);
        }
        else
        {
            strSQL = string.Format(strSQL, String.Empty);
        }

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823294845), Code.ToUpper());

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count == 1)
        {
            if (AppSettings.cui)
            {
                Picture.Image = ValueConverter.yqq(dt.Rows[0][StringTable.goq(-1823430975)]);
                if (Picture.Image != null)
                {
                    Caption.Text = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
                }
            }
            ItemID = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382102)]);
            Barcode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382092)]);
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Brand = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823372034)]);
            Category = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382413)]);
            Result = 0;
        }
        else
        {
            dlgLookup = new LookupDialog(true, false, false, false, false, ValueConverter.ConvertMode.None, String.Empty);
            dlgLookup.zif(Code);
            if (dlgLookup.zie() == 1)
            {
                ItemID = dlgLookup.zig();
                Barcode = dlgLookup.mul();
                ItemName = dlgLookup.mun();
                ShortName = dlgLookup.mum();
                Price = dlgLookup.zid();
                Unit = dlgLookup.muo();
                GroupCode = dlgLookup.muq();
                Brand = dlgLookup.mur();
                Category = dlgLookup.mus();
                Result = 1;
            }
            else
            {
                Result = -1;
            }
        }

        return Result;
    }

    /// <summary>
    /// Fills five fields from the first row matching Code as given, without upper-casing it and
    /// without a dialog. Result is 0 on every path, including a fill failure and no match, so
    /// callers can detect a hit only by the ref values changing.
    /// </summary>
    public int LoadEntryFields(string Code, ref string ItemName, ref string ShortName, ref double Price, ref string Unit, ref string GroupCode)
    {
        DataTable dt;
        string strSQL = String.Empty;

        strSQL = StringTable.goq(-1822960078);
        strSQL = string.Format(strSQL, String.Empty);
        int Result = 0;

        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823430595), Code);

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            ItemName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823387322)]);
            ShortName = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823382138)]);
            Price = ValueConverter.yql(dt.Rows[0][StringTable.goq(-1823430242)]);
            Unit = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823430776)]);
            GroupCode = ValueConverter.yqk(dt.Rows[0][StringTable.goq(-1823343491)]);
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Returns 0 when Code matches at least one row, and -1 on no match or a fill failure.
    /// </summary>
    public int CheckRecordExists(string Code)
    {
        DataTable dt;
        int Result = -1;

        DBC.ofu(StringTable.goq(-1822959948));
        DBC.ofu(StringTable.goq(-1823430595), Code);

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return Result;
        }

        if (dt.Rows.Count > 0)
        {
            Result = 0;
        }

        return Result;
    }

    /// <summary>
    /// Returns the whole filled table for Code, which may have no rows, or null when the fill
    /// fails, so callers check for null before reading Rows.
    /// </summary>
    public DataTable FetchRecordTable(string Code)
    {
        DBC.ofu(StringTable.goq(-1822959304));
        DBC.ofu(StringTable.goq(-1823430595), Code);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return null;
        }

        return dt;
    }

    /// <summary>
    /// Asks the user to confirm an amount that would take the account past its limit, and returns
    /// false only when the user answers No. A Mode other than the fixed token, an AppSettings.cub
    /// value matching the skip token, or a failed fill all return true without a prompt. The check
    /// uses the amount scaled by FetchScaledValue.
    /// </summary>
    public bool ConfirmOverdraft(string Code, double Amount, string Key, string AccountID, string Mode)
    {
        bool bResult;
        double dbLimit, dbBalance;
        DataTable dt;

        // The scaled amount is computed before the Mode and cub tests, so its query runs on every
        // call, including those that return true straight after.
        double dbScaledAmount = FetchScaledValue(Code, Key, Amount);
        dbLimit = 0;
        dbBalance = 0;
        bResult = true;

        if (!Mode.Equals(StringTable.goq(-1823344838)))
        {
            bResult = true;
            return bResult;
        }

        if (AppSettings.cub.Equals(StringTable.goq(-1823353212)))
        {
            bResult = true;
            return bResult;
        }

        DBC.ofu(StringTable.goq(-1822959496));
        DBC.ofu(StringTable.goq(-1822959396), Code);
        DBC.ofu(StringTable.goq(-1822959411), AccountID);

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            bResult = true;
            return bResult;
        }

        // Every row overwrites the limit and the balance, so with several rows the last one is
        // used; no rows leave both at 0.
        foreach (DataRow dr in dt.Rows)
        {
            dbLimit = ValueConverter.yql(dr[StringTable.goq(-1823428820)]);
            dbBalance = ValueConverter.yql(dr[StringTable.goq(-1823446281)]);
        }

        // One cub value checks against the stored limit and another against zero; any other cub
        // value returns true without checking.
        if (AppSettings.cub.Equals(StringTable.goq(-1823344838)))
        {
            // A limit of zero or below turns this check off.
            if (dbLimit <= 0)
            {
                bResult = true;
                return bResult;
            }

            // Example: balance 120 minus a scaled amount of 80 leaves 40, below a limit of 50, so
            // the prompt appears, and answering Yes keeps true. The && short-circuits, so no box
            // appears when the balance stays at or above the limit.
            if (dbBalance - dbScaledAmount < dbLimit
                && MessageBox.Show(StringTable.goq(-1823298354) + Code + StringTable.goq(-1822959428) + dbLimit.ToString() + StringTable.goq(-1822959477),
                                    StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                bResult = false;
            }
        }
        else if (AppSettings.cub.Equals(StringTable.goq(-1823358179)))
        {
            // Example: balance 30 minus a scaled amount of 45 leaves -15, below zero, so the user
            // is asked; a balance of 50 leaves 5 and passes without a prompt.
            if (dbBalance - dbScaledAmount < 0
                && MessageBox.Show(StringTable.goq(-1823298354) + Code + StringTable.goq(-1822958759),
                                    StringValues.FirstValue, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                bResult = false;
            }
        }

        return bResult;
    }

    /// <summary>
    /// Fills four out strings for the account and user from the first row of one lookup. Every out
    /// is set to an empty string first, so each early return still leaves them assigned as C#
    /// requires.
    /// </summary>
    public void LoadOwnerDetails(string AccountID, string UserName, out string OwnerName, out string OwnerCode, out string OwnerPhone, out string OwnerNote)
    {
        string strSQL = String.Empty;
        OwnerName = String.Empty;
        OwnerCode = String.Empty;
        OwnerPhone = String.Empty;
        OwnerNote = String.Empty;

        strSQL = StringTable.goq(-1822958828);
        // Replaces the shared DBC with a fresh runner on the same session, so every later call on
        // this repository uses the new runner.
        DBC = new QueryRunner(Db);
        DBC.ofu(strSQL);
        DBC.ofu(StringTable.goq(-1823402777), AccountID);
        DBC.ofu(StringTable.goq(-1823443082), UserName);

        DataTable dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            return;
        }

        // No rows leave all four outputs empty.
        if (dt.Rows.Count <= 0)
        {
            return;
        }

        DataRow dr = dt.Rows[0];
        OwnerCode = ValueConverter.yqk(dr[StringTable.goq(-1823381987)]);
        OwnerName = ValueConverter.yqk(dr[StringTable.goq(-1823401012)]);
        OwnerPhone = ValueConverter.yqk(dr[StringTable.goq(-1823358977)]);
        OwnerNote = ValueConverter.yqk(dr[StringTable.goq(-1823381767)]);
    }

    /// <summary>
    /// Reads the time from the first row the database returns and falls back to the local
    /// DateTime.Now when no row comes back. The fill result is not checked; only whether dt holds a
    /// row matters.
    /// </summary>
    public DateTime FetchServerDate()
    {
        DateTime dtResult = DateTime.Now;
        DataTable dt = null;

        DBC.ofu(StringTable.goq(-1822959036));
        DBC.ofu(StringTable.goq(-1823345680), ref dt);

        if (dt != null && dt.Rows.Count > 0)
        {
            dtResult = ValueConverter.yqj(dt.Rows[0][StringTable.goq(-1822959064)]);
        }

        return dtResult;
    }

    /// <summary>
    /// Queues a delete on a table other than the one the Kind-based deletes use, matching Code and
    /// then GroupCode. GroupCode is the last condition, so it carries the empty joining token.
    /// </summary>
    public int AppendDeleteCommand(string Code, string GroupCode, ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;

        SaveToDatabase.vum(CommandBuilder.BuilderMode.Delete, StringTable.goq(-1823375087));
        SaveToDatabase.vum(StringTable.goq(-1823373964), StringTable.goq(-1823358931), Code, StringTable.goq(-1823447335));
        SaveToDatabase.vum(StringTable.goq(-1823343491), StringTable.goq(-1823358931), GroupCode, String.Empty);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Queues an insert into the table AppendDeleteCommand deletes from. Besides the caller's
    /// values it writes a fixed token and the constant 1 into two columns, and Amount goes under
    /// the same column name FetchValueByPair reads.
    /// </summary>
    public int AppendInsertCommand(string Code, string Reference, DateTime EntryDate, string GroupCode, double Amount, string Unit, string UserName, string Note,
                                    ref CommandBuilder SaveToDatabase)
    {
        int Result = 0;

        SaveToDatabase.vum(CommandBuilder.BuilderMode.Insert, StringTable.goq(-1823375087));
        SaveToDatabase.vun(StringTable.goq(-1823373964), Code);
        SaveToDatabase.vun(StringTable.goq(-1823374061), UserName);
        SaveToDatabase.vun(StringTable.goq(-1822959080), Reference);
        SaveToDatabase.vun(StringTable.goq(-1823373840), EntryDate);
        SaveToDatabase.vun(StringTable.goq(-1823366371), StringTable.goq(-1823385782));
        SaveToDatabase.vun(StringTable.goq(-1823373854), 1);
        SaveToDatabase.vun(StringTable.goq(-1823343491), GroupCode);
        SaveToDatabase.vun(StringTable.goq(-1823373847), Amount);
        SaveToDatabase.vun(StringTable.goq(-1823373916), Unit);
        SaveToDatabase.vun(StringTable.goq(-1823373932), Note);
        SaveToDatabase.vun();

        return Result;
    }

    /// <summary>
    /// Checks whether Amount fits the available figure for Code and the account, over a period from
    /// the configured start month to the end of the current month. Returns false when the available
    /// figure minus Amount is negative, showing a warning first if ShowMessage is set; a failed
    /// fill returns true. Example: available 100 and Amount 120 give -20, so false; Amount 100
    /// gives 0 and passes.
    /// </summary>
    public bool CheckMonthlyLimit(string Code, double Amount, string AccountID, bool ShowMessage)
    {
        bool bResult;
        int intMonth, intYear;
        DataTable dt;
        double dbAvailable = 0;

        bResult = true;
        intMonth = DateTime.Now.Month;
        intYear = DateTime.Now.Year;

        // The first of the current month plus one month, minus one millisecond, is the last
        // instant of the current month; in a 30-day month that is 23:59:59.999 on day 30.
        DateTime dtPeriodEnd = new DateTime(intYear, intMonth, 1).AddMonths(1).AddMilliseconds(-1);
        // AppSettings.csa is passed as the year and AppSettings.crz as the month. Values out of
        // range make the DateTime constructor throw ArgumentOutOfRangeException.
        DateTime dtPeriodStart = new DateTime(AppSettings.csa, AppSettings.crz, 1);

        DBC.ofu(StringTable.goq(-1822959096));
        DBC.ofu(StringTable.goq(-1822958544), Code);
        DBC.ofu(StringTable.goq(-1823362975), dtPeriodStart);
        DBC.ofu(StringTable.goq(-1823362992), dtPeriodEnd);
        DBC.ofu(StringTable.goq(-1822959411), AccountID);

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            bResult = true;
            return bResult;
        }

        // The last row's value wins; no rows leave dbAvailable at 0, so any positive Amount fails.
        foreach (DataRow dr in dt.Rows)
        {
            dbAvailable = ValueConverter.yql(dr[StringTable.goq(-1822958554)]);
        }

        if (dbAvailable - Amount < 0)
        {
            if (ShowMessage)
            {
                MessageBox.Show(StringTable.goq(-1822958573) + Code + StringTable.goq(-1822958582), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            bResult = false;
        }

        return bResult;
    }

    /// <summary>
    /// Same check as CheckMonthlyLimit, with Allowance added to the available figure before Amount
    /// is taken off. Example: available 40 plus Allowance 20 minus Amount 70 gives -10, so false;
    /// Amount 60 gives 0 and passes.
    /// </summary>
    public bool CheckMonthlyBudget(string Code, double Amount, double Allowance, string AccountID, bool ShowMessage)
    {
        bool bResult;
        int intMonth, intYear;
        DataTable dt;
        double dbAvailable = 0;

        bResult = true;
        intMonth = DateTime.Now.Month;
        intYear = DateTime.Now.Year;

        DateTime dtPeriodEnd = new DateTime(intYear, intMonth, 1).AddMonths(1).AddMilliseconds(-1);
        DateTime dtPeriodStart = new DateTime(AppSettings.csa, AppSettings.crz, 1);

        DBC.ofu(StringTable.goq(-1822959096));
        DBC.ofu(StringTable.goq(-1822958544), Code);
        DBC.ofu(StringTable.goq(-1823362975), dtPeriodStart);
        DBC.ofu(StringTable.goq(-1823362992), dtPeriodEnd);
        DBC.ofu(StringTable.goq(-1822959411), AccountID);

        dt = null;
        if (DBC.ofu(StringTable.goq(-1823345680), ref dt) > 0)
        {
            bResult = true;
            return bResult;
        }

        foreach (DataRow dr in dt.Rows)
        {
            dbAvailable = ValueConverter.yql(dr[StringTable.goq(-1822958554)]);
        }

        // A negative Allowance tightens the check by its size.
        if (dbAvailable + Allowance - Amount < 0)
        {
            if (ShowMessage)
            {
                MessageBox.Show(StringTable.goq(-1822958573) + Code + StringTable.goq(-1822958582), StringValues.FirstValue, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            bResult = false;
        }

        return bResult;
    }
}

/*
 * Reads name/value rows from a PostgreSQL table into the shared static settings dictionary and
 * copies known names into typed AppSettings fields through ApplySetting. The string constructor
 * must run first, because it builds the connection and registers the instance that GetInstance
 * returns. RunLoad runs read on a worker thread but joins it at once, so the caller blocks and any
 * worker exception is rethrown on the calling thread. GetMonthRange derives a twelve-month period
 * from one stored month number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using DevExpress.XtraEditors;

sealed internal class SettingsLoader
{
    private string mSettingsFile = string.Empty;
    private Npgsql.NpgsqlConnection   mCon;
    private System.Threading.Thread mFillAppParams;
    /// <summary>
    /// Set only by the string constructor; the parameterless constructor leaves it unchanged and
    /// leaves mCon null, so read on such an instance cannot open a connection.
    /// </summary>
    private static SettingsLoader mIndInstance = null;
    /// <summary>
    /// Shared by every instance, and each load clears it before refilling, so it holds the last
    /// load only. A name repeated within one result set makes Add throw ArgumentException.
    /// </summary>
    public static Dictionary<string, string> settings = new Dictionary<string, string>();
    public static Image       logoImage = null;
    public static Image       iconImage = null;

    public SettingsLoader(string fileSettings)
    {
        mSettingsFile = fileSettings;
        mCon = new Npgsql.NpgsqlConnection(fileSettings);
        mIndInstance = this;
    }

    public SettingsLoader() { }

    public static SettingsLoader            GetInstance() { return mIndInstance; }

    public void RunLoad()
    {
        Exception error = null;
        mFillAppParams = new Thread(() =>
        {
            try
            {
                read();
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                error = ex;
            }
        });
        mFillAppParams.Start();
        mFillAppParams.Join();
        if (error != null)
            throw error;
    }

    /// <summary>
    /// Because RunLoad joins its worker, Stop can interrupt a load only when called from another
    /// thread while RunLoad is blocked. Every exception from Abort is swallowed, including the one
    /// raised when no load has started and the field is null.
    /// </summary>
    public void Stop()
    {
        try
        {
            this.mFillAppParams.Abort();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Runs against the connection returned by p.stm() and neither opens nor closes it, so the
    /// caller manages its state. It never sets logoImage or iconImage.
    /// </summary>
    public void LoadSettings(ConnectionSettings2 p)
    {
        NpgsqlCommand cmd = new NpgsqlCommand(StringLookup.alk(-374545735), p.stm());

        NpgsqlDataReader dataReader = cmd.ExecuteReader();
        try
        {
            settings.Clear();
            while (dataReader.Read())
            {
                settings.Add(ValueConverter.tcb(dataReader.GetValue(0)), ValueConverter.tcb(dataReader.GetValue(1)));
                ApplySetting(ValueConverter.tcb(dataReader.GetValue(0)), ValueConverter.tcb(dataReader.GetValue(1)));
            }
        }
        finally
        {
            dataReader.Close();
        }
        cmd = null;
        dataReader = null;
    }

    private void read()
    {
        // Opens only a closed connection and closes it again at the end, also when an exception
        // is thrown partway through.
        if (this.mCon.State == ConnectionState.Closed)
            this.mCon.Open();

        NpgsqlCommand cmd = null;
        NpgsqlDataReader dataReader = null;
        try
        {
            cmd = new NpgsqlCommand(StringLookup.alk(-374545687), this.mCon);
            dataReader = cmd.ExecuteReader();
            settings.Clear();
            while (dataReader.Read())
            {
                settings.Add(ValueConverter.tcb(dataReader.GetValue(0)), ValueConverter.tcb(dataReader.GetValue(1)));
                ApplySetting(ValueConverter.tcb(dataReader.GetValue(0)), ValueConverter.tcb(dataReader.GetValue(1)));

                // Column 2 is read only for these two names, which become the logo and icon
                // images; other rows leave both images as they were.
                if( ValueConverter.tcb( dataReader.GetValue( 0 ) ).Equals( StringLookup.alk( -374545873 ) ) )
                    logoImage = ValueConverter.wmq(dataReader.GetValue(2));
                else if (ValueConverter.tcb(dataReader.GetValue(0)).Equals(StringLookup.alk(-374545888)))
                    iconImage = ValueConverter.wmq(dataReader.GetValue(2));
            }
        }
        finally
        {
            if (dataReader != null)
                dataReader.Close();
            cmd = null;
            dataReader = null;
            this.mCon.Close();
        }
    }

    /// <summary>
    /// Maps a setting name to a case index through LookupCache.umx, which is built on the first
    /// call and reused after that. Names missing from the map are ignored. Integer cases go through
    /// Convert.ToInt32, so a non-numeric value throws FormatException, which read passes up to
    /// RunLoad.
    /// </summary>
    private void ApplySetting(string name, string value)
    {
        if (name == null)
            return;

        if (LookupCache.umx == null)
        {
            LookupCache.umx = new Dictionary<string, int>(24)
            {
                { StringLookup.alk( -374545909 ), 0 },
                { StringLookup.alk( -374545901 ), 1 },
                { StringLookup.alk( -374545795 ), 2 },
                { StringLookup.alk( -374545843 ), 3 },
                { StringLookup.alk( -374545828 ), 4 },
                { StringLookup.alk( -374546009 ), 5 },
                { StringLookup.alk( -374546000 ), 6 },
                { StringLookup.alk( -374546024 ), 7 },
                { StringLookup.alk( -374545952 ), 8 },
                { StringLookup.alk( -374545974 ), 9 },
                { StringLookup.alk( -374545963 ), 10 },
                { StringLookup.alk( -374546142 ), 11 },
                { StringLookup.alk( -374546166 ), 12 },
                { StringLookup.alk( -374546153 ), 13 },
                { StringLookup.alk( -374546072 ), 14 },
                { StringLookup.alk( -374546058 ), 15 },
                { StringLookup.alk( -374546111 ), 16 },
                { StringLookup.alk( -374546260 ), 17 },
                { StringLookup.alk( -374546252 ), 18 },
                { StringLookup.alk( -374546278 ), 19 },
                { StringLookup.alk( -374546199 ), 20 },
                { StringLookup.alk( -374546183 ), 21 },
                { StringLookup.alk( -374546236 ), 22 },
                { StringLookup.alk( -374546220 ), 23 }
            };
        }

        int hashedValue;
        if( LookupCache.umx.TryGetValue( name, out hashedValue ) )
        {
            switch( hashedValue )
            {
                case 0: AppSettings.bun = Convert.ToInt32(value); break;
                case 1: AppSettings.bup = Convert.ToInt32(value); break;
                case 2: AppSettings.bur = Convert.ToInt32(value); break;
                // Only three exact values change bwv; any other value leaves its previous state.
                case 3:
                    if( value.Equals( StringLookup.alk( -374546375 ) ) )
                        AppSettings.bwv = AppSettings.TriState.GOST;
                    else
                        if( value.Equals( StringLookup.alk( -374546417 ) ) )
                        AppSettings.bwv = AppSettings.TriState.OIML;
                    else
                        if( value.Equals( StringLookup.alk( -374546428 ) ) )
                        AppSettings.bwv = AppSettings.TriState.LOCAL;
                    break;
                // This case and the other boolean cases store true only on one exact string match
                // and false for everything else, including a difference in casing.
                case 4:
                    if( value.Equals( StringLookup.alk( -374586809 ) ) )
                        AppSettings.bwx = true;
                    else
                        AppSettings.bwx = false;
                    break;
                case 5: AppSettings.bux = Convert.ToInt32(value); break;
                case 6: AppSettings.buy = Convert.ToInt32(value); break;
                // Stores the same named setting that AdvanceMonth reads back as its month number.
                case 7: AppSettings.buw = Convert.ToInt32(value); break;
                case 8: AppSettings.buu = Convert.ToInt32(value); break;
                case 9: AppSettings.buv = Convert.ToInt32(value); break;
                case 10: AppSettings.buq = value; break;
                case 11:
                    if( value.Equals( StringLookup.alk( -374586809 ) ) )
                        AppSettings.bva = true;
                    else
                        AppSettings.bva = false;
                    break;
                case 12: AppSettings.buz = value; break;
                case 13: AppSettings.bws = value; break;
                case 14: AppSettings.bwt = value; break;
                case 15: AppSettings.bwu = value; break;
                case 16: AppSettings.bxk = value; break;
                case 17: AppSettings.bxh = value; break;
                case 18: AppSettings.bxj = value; break;
                case 19:
                    if( value == StringLookup.alk( -374586809 ) )
                        AppSettings.bxn = true;
                    else
                        AppSettings.bxn = false;
                    break;
                case 20:
                    if( value == StringLookup.alk( -374586809 ) )
                        AppSettings.bxo = true;
                    else
                        AppSettings.bxo = false;
                    break;
                case 21:
                    if( value == StringLookup.alk( -374586809 ) )
                        AppSettings.bxp = true;
                    else
                        AppSettings.bxp = false;
                    break;
                case 22:
                    if( value == StringLookup.alk( -374586809 ) )
                        AppSettings.bxq = true;
                    else
                        AppSettings.bxq = false;
                    break;
                case 23: AppSettings.bwo = Convert.ToInt32(value); break;
            }
        }
    }

    /// <summary>
    /// Returns an empty string, not null, for a missing key, so callers that parse the result must
    /// expect that.
    /// </summary>
    public static string        GetSetting(  string key ) 
    {
        string value = string.Empty;
        string result = string.Empty;

        if( settings.TryGetValue( key, out value ) )
            result = value;
		
		return result;
    }


    /// <summary>
    /// On entry d holds a month of year y. On return, d and y are the start month and year, and m1
    /// and y1 the end month and year, of the twelve-month period ending at the stored month m. For
    /// m = 6, d = 3 gives start 7 of y-1 and end 6 of y, while d = 9 gives start 7 of y and end 6
    /// of y+1. For m = 12 the period is months 1 to 12 of y.
    /// </summary>
    public static void AdvanceMonth(ref int d, out int m1, ref int y, out int y1)
    {
        int days = 0;
        int m = 0;
        int year = y;
        int year1 = 0;

        // A missing setting yields an empty string, and Convert.ToInt32 throws FormatException on
        // it.
        m = Convert.ToInt32(GetSetting(StringLookup.alk(-374546024)));
        if (m == 12)
        {
            days = 1;
            year1 = year;
        }
        else
        {
            days = m + 1;
            // A month at or before m still belongs to the period that ends in year y, so the start
            // moves back one year.
            if (d <= m)
            {
                year1 = year;
                year--;
            }
            else
                year1 = year + 1;
        }
        d = days;
        m1 = m;
        y = year;
        y1 = year1;
    }

    /// <summary>
    /// l1 is midnight on day 1 of the start month. l2 is the last millisecond of the end month,
    /// found by stepping one month past its first day and subtracting 1 ms; with m = 6 this falls
    /// on day 30 of month 6. A stored month outside 1 to 12 makes a DateTime constructor throw.
    /// </summary>
    public static void GetMonthRange(DateTime d, out DateTime l1, out DateTime l2)
    {
        DateTime l_1 = DateTime.Now;
        DateTime l_2 = DateTime.Now;
        int days = 0;
        int monthLast = 0;
        int monthCurrent = d.Month;
        int yearLast = d.Year;
        int yearCurrent = 0;

        days = monthCurrent;

        AdvanceMonth(ref days, out monthLast, ref yearLast, out yearCurrent);

        l_1 = new DateTime(yearLast, days, 1);
        l_2 = new DateTime(yearCurrent, monthLast, 1);
        l_2 = l_2.AddMonths(1).AddMilliseconds(-1);

        l1 = l_1;
        l2 = l_2;
    }
}

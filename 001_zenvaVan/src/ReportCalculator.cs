/*
 * Loads one row of rate settings from the database into static fields, then uses them to compute a
 * point amount for a transaction and to fill a text template with transaction and period values.
 * Because the settings are static, all instances share them and the most recent LoadSettings call
 * wins. BuildText and BuildDefaultText store the transaction in instance fields that parse_val
 * reads while replacing each placeholder, so those fields must be set before any replacement runs.
 * One placeholder runs a database query, through get_terminal_cum_bal, every time it is resolved.
 */
using System;
using System.Data;
using System.Text;
using q = StringLookup;

internal sealed class ReportCalculator
{
    DataAccess clsDb;
    public static DateTime PeriodStart;
    public static DateTime PeriodEnd;
    public static DateTime DueDate;
    public static DateTime ClosingDate;
    public static int DaysOffset;

    /// <summary>
    /// Transaction context read by parse_val. It is set by BuildText and BuildDefaultText but not
    /// by ComputeAmount, whose parameters hide these names.
    /// </summary>
    DateTime trnx_date;
    double trnx_tot;
    string trnx_doc_no = string.Empty;

    /// <summary>
    /// Values 1 and 2 select the two schemes and templates. Any other value gives 0 points and an
    /// empty template.
    /// </summary>
    public static int RateType = 0;
    public static double UnitValue = 0.0;
    public static double Multiplier = 0.0;
    public static string TemplateOne = string.Empty;
    public static string TemplateTwo = string.Empty;
    public static bool IncludeAll = false;


    public ReportCalculator()
    {

        clsDb = new DataAccess(ConnectionSettings.pnh);

        // Every construction reloads the shared static settings.
        this.LoadSettings();


        trnx_date = DateTime.Today;

    }

    public void LoadSettings() {
        clsDb = new DataAccess(ConnectionSettings.pnh);

        clsDb.uf(q.alk(-374479887));
        DataTable dt = null;

        // A positive return code means failure and leaves the statics as they were.
        int rc = clsDb.uf(q.alk(-374480083), ref dt);
        if (rc > 0) return;

        // Only the first row is read. With no rows, the statics keep their earlier or default
        // values.
        if (dt != null && dt.Rows.Count > 0) {
            DataRow dr = dt.Rows[0];

            RateType = ValueConverter.wmj(dr[q.alk(-374480113)]);
            UnitValue = ValueConverter.wmi(dr[q.alk(-374480125)]);

            PeriodStart = ValueConverter.wmg(dr[q.alk(-374480110)]);
            PeriodEnd = ValueConverter.wmg(dr[q.alk(-374480030)]);
            DueDate = ValueConverter.wmg(dr[q.alk(-374480016)]);
            ClosingDate = ValueConverter.wmg(dr[q.alk(-374480034)]);

            Multiplier = ValueConverter.wmi(dr[q.alk(-374480214)]);

            DaysOffset = ValueConverter.wmj(dr[q.alk(-374480200)]);

            TemplateOne = ValueConverter.wmh(dr[q.alk(-374480250)]);
            TemplateTwo = ValueConverter.wmh(dr[q.alk(-374480231)]);

            IncludeAll = ValueConverter.wmm(dr[q.alk(-374480148)]);
        }

        dt = null;
    }

    public double ComputeAmount(DateTime trnx_date,double trnx_tot,string trnx_doc_no) {

        double bonus_point = 0.0;
    
        DateTime tstart = PeriodStart;
        DateTime tend = PeriodEnd;
        // Moves the end to the last millisecond of that day, so a transaction late on the
        // PeriodEnd day still counts. For example, 31 March 00:00 becomes 31 March 23:59:59.999.
        tend = tend.AddDays(1).AddMilliseconds(-1);

        // Documents whose number equals AppSettings.buz earn nothing unless IncludeAll is set. A
        // null trnx_doc_no would throw NullReferenceException here.
        if(trnx_doc_no.Equals(AppSettings.buz) && !IncludeAll) return 0.0;

        if(RateType==1) {
            if(trnx_date >=tstart && trnx_date <= tend ) {
                // Counts whole units. A total of 250 with UnitValue 100 gives 2, while -250 gives
                // -3 because Floor rounds down.
                bonus_point = Math.Floor(trnx_tot / UnitValue);
                bonus_point = Convert.ToInt32(bonus_point);
            }
        } 
        else if(RateType==2) {
    
            if(trnx_date >=tstart && trnx_date <= tend) {
                bonus_point = Math.Floor(trnx_tot / UnitValue);
                bonus_point = Convert.ToInt32(bonus_point);
                // Scheme 2 scales the unit count. For example, 2 units with Multiplier 1.5 gives
                // 3.0.
                bonus_point *= Multiplier;
            }
        }

        return bonus_point;
    }
    public string BuildDefaultText() {
        string tstring = string.Empty;

        // Fixed sample values let a template be previewed without a real transaction.
        trnx_date = DateTime.Today;
        trnx_tot = 10.0;
        trnx_doc_no = string.Empty;

        if(RateType==1) {
            tstring = TemplateOne;
        } 
        else if(RateType==2) {
            tstring = TemplateTwo;
        }

        StringBuilder sb = new StringBuilder(tstring);
    
        double l_total = 200.0;

        sb.Replace(q.alk(-374811203),parse_val(q.alk(-374811203)));
        // This placeholder gets the fixed 200 instead of the database balance, so a preview runs
        // no query.
        sb.Replace(q.alk(-374811215),l_total.ToString());
        sb.Replace(q.alk(-374811259),parse_val(q.alk(-374811259)));
        sb.Replace(q.alk(-374811239),parse_val(q.alk(-374811239)));
        sb.Replace(q.alk(-374811155),parse_val(q.alk(-374811155)));
        sb.Replace(q.alk(-374811167),parse_val(q.alk(-374811167)));
        sb.Replace(q.alk(-374811147),parse_val(q.alk(-374811147)));

        return sb.ToString();
    }
    public string BuildText(DateTime trnx_date,double trnx_tot,string trnx_doc_no) {
        string tstring = string.Empty;

        this.trnx_date = trnx_date;
        this.trnx_tot = trnx_tot;
        // The fields are stored before the early return below, so they change even when the result
        // is empty.
        this.trnx_doc_no = trnx_doc_no;


        if(trnx_doc_no.Equals(AppSettings.buz) && !IncludeAll) return string.Empty;

        if(RateType==1) {
            tstring = TemplateOne;
        } 
        else if(RateType==2) {
            tstring = TemplateTwo;
        }

        StringBuilder sb = new StringBuilder(tstring);

        // Each parse_val argument is evaluated before Replace runs, so the balance query runs even
        // when the template lacks that placeholder.
        sb.Replace(q.alk(-374811203),parse_val(q.alk(-374811203)));
        sb.Replace(q.alk(-374811215),parse_val(q.alk(-374811215)));
        sb.Replace(q.alk(-374811259),parse_val(q.alk(-374811259)));
        sb.Replace(q.alk(-374811239),parse_val(q.alk(-374811239)));
        sb.Replace(q.alk(-374811155),parse_val(q.alk(-374811155)));
        sb.Replace(q.alk(-374811167),parse_val(q.alk(-374811167)));
        sb.Replace(q.alk(-374811147),parse_val(q.alk(-374811147)));

        return sb.ToString();
    }

    private double get_terminal_cum_bal() {
        double tot = 0.0;

        System.Data.DataTable dtsrc;
        string qry_name = string.Empty;

        qry_name = q.alk(-374811191);
        clsDb = new DataAccess(ConnectionSettings.pnh);


        clsDb.uf(qry_name);
        // The query is filtered by the document number and date held in the instance fields.
        clsDb.uf(q.alk(-374811635),trnx_doc_no);
        clsDb.uf(q.alk(-374587932),trnx_date);

        dtsrc =null;
        int rc = clsDb.uf(q.alk(-374480083),ref dtsrc);
        // On failure the balance shows as 0 rather than raising an error.
        if(rc > 0) return 0.0;

        // Each row overwrites tot, so the last row's value is returned. With no rows the result is
        // 0.
        foreach(DataRow dr in dtsrc.Rows) {
            tot = ValueConverter.wmi(dr[q.alk(-374811620)]);
        }

        dtsrc = null;

        return tot;
    }

    /// <summary>
    /// Maps a placeholder key to its text, and all dates use one shared format. The offset date is
    /// trnx_date plus DaysOffset days, so 10 June plus 30 gives 10 July. An unrecognised key yields
    /// an empty string.
    /// </summary>
    private string parse_val(string try_val) {
        string sout= string.Empty;

        if (try_val == q.alk(-374811203)) {
            sout = trnx_tot.ToString();
        }
        else if (try_val == q.alk(-374811215)) {
            sout = this.get_terminal_cum_bal().ToString();
        }
        else if (try_val == q.alk(-374811259)) {
            sout = DueDate.ToString(q.alk(-374518373));
        }
        else if (try_val == q.alk(-374811239)) {
            sout = ClosingDate.ToString(q.alk(-374518373));
        }
        else if (try_val == q.alk(-374811155)) {
            sout = trnx_date.AddDays(DaysOffset).ToString(q.alk(-374518373));
        }
        else if (try_val == q.alk(-374811167)) {
            sout = PeriodStart.ToString(q.alk(-374518373));
        }
        else if (try_val == q.alk(-374811147)) {
            sout = PeriodEnd.ToString(q.alk(-374518373));
        }

        return sout;
    }


}

/*
 * Lets the user pick a date, shows the month range derived from it, then fills a shared DataSet
 * and hands it to ExcelExporter. The date fields are written by getdate and read by fill, and fill
 * calls getdate itself so they always match the editor when a button is clicked. In the designer,
 * btnview runs btne_Click (eek) and btntest runs btnp_Click (eem). btntest is disabled on load for
 * non-administrators and for the Freelance license level.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class MonthlyReportForm2 : XtraForm
{

    public MonthlyReportForm2()
    {
        InitializeComponent();
        _pg = new DataAccess(ConnectionSettings.MainConnectionString);
        _general = new AllocationEngine(ConnectionSettings.MainConnectionString);
    }
    private DataAccess _pg;
    /// <summary>
    /// Shared by every export: fill clears its tables and rebuilds it on each click.
    /// </summary>
    DataSet ds = new DataSet(StringLookup.alk(-374539040));
    AllocationEngine _general;
    DateTime dtimefrom;
    DateTime dtimeto;
    DateTime datephydt;
    DateTime datephydt2;
    DateTime dtfrom;
    DateTime dtto;

    void txtprint_Load(object sender, EventArgs e)
    {
        load1();
    }

    void load1()
    {
        // The 1st of the current month, and 1 millisecond before the 1st of the next month. For
        // any day in a 31-day month, this gives the 1st at midnight and the 31st at 23:59:59.999.
        datephydt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        datephydt2 = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        datephydt2 = datephydt2.AddMonths(1).AddMilliseconds(-1);
        dtpto.EditValue = datephydt2;
        if (!AppSettings.IsAdministrator)
        {
            btntest.Enabled = false;
        }
        if (ComponentInfo.CurrentLevel == ComponentInfo.LicenseLevel.Freelance)
        {
            btntest.Enabled = false;
        }
    }

    void getdate()
    {
        // With no date chosen, the fields keep their earlier values, either those from load1 or
        // the defaults.
        if (dtpto.EditValue == null) return;
        datephydt = dtpto.DateTime;
        datephydt2 = dtpto.DateTime;
        dtimeto = datephydt2.AddDays(-1);
        if (datephydt.ToString(StringLookup.alk(-374587198)).Equals(datephydt2.ToString(StringLookup.alk(-374587198))))
        {
            datephydt = datephydt2;
            dtimeto = datephydt2;
        }
        // Fills dtfrom and dtto from the chosen date. dtimefrom copies dtfrom below, and fill
        // passes it as the start date.
        SettingsLoader.GetMonthRange(datephydt, out dtfrom, out dtto);
        chelbl.Text = StringLookup.alk(-374422626) + dtfrom.ToString(StringLookup.alk(-374518373)) + StringLookup.alk(-374518294) + dtto.ToString(StringLookup.alk(-374518373));
        dtimefrom = dtfrom;
    }

    void fill()
    {
        string sql = string.Empty;
        int i = 0;
        // Removes the previous click's tables so they do not pile up in the shared DataSet.
        ds.Tables.Clear();
        getdate();

        sql = StringLookup.alk(-374439665);
        _pg.uf(sql);
        _pg.uf(StringLookup.alk(-374572101), dtimefrom);
        _pg.uf(StringLookup.alk(-374451682), dtimefrom);
        _pg.uf(StringLookup.alk(-374572130), dtimefrom);
        _pg.uf(StringLookup.alk(-374572143), datephydt2);
        _pg.uf(StringLookup.alk(-374453498), PermissionChecker.BranchId);
        _pg.uf(StringLookup.alk(-374568511), AppSettings.UserId);
        _pg.uf(StringLookup.alk(-374518871), 1);
        _pg.uf(StringLookup.alk(-374453478), AppSettings.UserName);
        i = _pg.ug();
        // A positive result ends the fill before any table is added, and the button handler still
        // exports the now-empty DataSet.
        if (i > 0) return;


        sql = StringLookup.alk(-374439761);
        _pg.uf(sql);
        DataTable dts = null;
        i = _pg.uf(StringLookup.alk(-374439926), ref dts);
        // The same applies here, because dts is added only after this check passes.
        if (i > 0) return;
        ds.Tables.Add(dts);

        string dd = StringLookup.alk(-374439871) + datephydt2.ToString(StringLookup.alk(-374518373));
        dts = null;
        ReportBuilder _obj = new ReportBuilder();
        // Seven setting values plus the dd line are the inputs from which vpc builds the last
        // table of the set.
        _obj.alx(StringLookup.alk(-374481892), SettingsLoader.GetSetting(StringLookup.alk(-374592210)));
        _obj.alx(StringLookup.alk(-374481817), SettingsLoader.GetSetting(StringLookup.alk(-374592193)));
        _obj.alx(StringLookup.alk(-374481799), SettingsLoader.GetSetting(StringLookup.alk(-374592243)));
        _obj.alx(StringLookup.alk(-374481845), SettingsLoader.GetSetting(StringLookup.alk(-374592229)));
        _obj.alx(StringLookup.alk(-374481827), SettingsLoader.GetSetting(StringLookup.alk(-374592148)));
        _obj.alx(StringLookup.alk(-374481837), SettingsLoader.GetSetting(StringLookup.alk(-374482008)));
        _obj.alx(StringLookup.alk(-374481991), SettingsLoader.GetSetting(StringLookup.alk(-374482033)));
        _obj.alx(StringLookup.alk(-374482019), dd);


        dts = _obj.vpc();
        ds.Tables.Add(dts);

    }

    void btnp_Click(object sender, EventArgs e)
    {
        string path = StringLookup.alk(-374423639);
        fill();
        // The output path is StartupPath, a fixed separator string, a fixed name and
        // AppSettings.FileExtension, so each export goes to the same file.
        ExcelExporter.eem(Application.StartupPath + StringLookup.alk(-374482120) + path + AppSettings.FileExtension, ds);
    }

    void btne_Click(object sender, EventArgs e)
    {
        string path = StringLookup.alk(-374423639);
        fill();
        ExcelExporter.eek(Application.StartupPath + StringLookup.alk(-374482120) + path + AppSettings.FileExtension, ds);
    }

    void btnexit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    void dtpto_EditValueChanged(object sender, EventArgs e)
    {
        // Refreshes chelbl as soon as the date changes, not only when a button is clicked.
        getdate();
    }
}

using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// Reads code tables and fills code look-ups for the entry forms. It is another name of
/// LookupBinder: kab, kac and kad are LookupBinder's members in the same order and with the same
/// arguments (code name, description and currency of a code; look-up filling; balance on a date;
/// the static adjustment), so each member hands on to it. The plain names are the same calls.
/// </summary>
internal sealed class ConfigReader
{
    private readonly LookupBinder binder = new LookupBinder();

    public ConfigReader() { }

    public ConfigReader(ConnectionSettings2 session) { }

    public string kab(string code) { return binder.GetCodeName(code); }
    public string Read(string code) { return kab(code); }
    public string ReadValue(string code) { return kab(code); }
    public string GetValue(string code) { return kab(code); }
    public string ReadSetting(string code) { return kab(code); }

    public string kac(string code) { return binder.GetDescription(code); }
    public string GetItemDescription(string code) { return kac(code); }

    public string kad(string code) { return binder.LoadLookupText(code); }
    public string GetCurrency(string code) { return kad(code); }
    public string GetItemUnit(string code) { return kad(code); }

    public void kab(LookUpEdit lookUp) { binder.InitLookUp(lookUp); }
    public void kab(RepositoryItemLookUpEdit lookUp) { binder.InitRepositoryLookUp(lookUp); }
    public void FillItemLookup(RepositoryItemLookUpEdit lookUp) { kab(lookUp); }

    public void kac(LookUpEdit lookUp, string prefix) { binder.FillLookUpByPrefix(lookUp, prefix); }
    public void BindLookup(LookUpEdit lookUp, string prefix) { kac(lookUp, prefix); }
    public void LoadLookup(LookUpEdit lookUp, string prefix) { kac(lookUp, prefix); }

    public double kab(DateTime date, string code) { return binder.GetDateDifference(date, code); }
    public double GetBalance(DateTime date, string code) { return kab(date, code); }

    public static double kab(string code, double balance, double credit) { return LookupBinder.ComputeAdjustment(code, balance, credit); }
}

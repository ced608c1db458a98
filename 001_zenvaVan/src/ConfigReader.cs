using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// Reads stored settings and fills code look-ups for the entry forms. It is another name of
/// LookupBinder (same look-ups, code-to-name and code-to-currency reads, balance and adjustment);
/// each member hands on to it. Setting values by key come from the settings SettingsLoader loaded.
/// </summary>
internal sealed class ConfigReader
{
    private readonly LookupBinder binder = new LookupBinder();

    public ConfigReader() { }

    public ConfigReader(ConnectionSettings2 session) { }

    public string kab(string key) { return SettingsLoader.GetSetting(key); }
    public string Read(string key) { return kab(key); }
    public string ReadValue(string key) { return kab(key); }
    public string GetValue(string key) { return kab(key); }

    public void kab(LookUpEdit lookUp) { binder.InitLookUp(lookUp); }
    public void kab(RepositoryItemLookUpEdit lookUp) { binder.InitRepositoryLookUp(lookUp); }
    public void FillItemLookup(RepositoryItemLookUpEdit lookUp) { binder.InitRepositoryLookUp(lookUp); }

    public void kac(LookUpEdit lookUp, string prefix) { binder.FillLookUpByPrefix(lookUp, prefix); }
    public void BindLookup(LookUpEdit lookUp, string prefix) { binder.FillLookUpByPrefix(lookUp, prefix); }
    public void LoadLookup(LookUpEdit lookUp, string prefix) { binder.FillLookUpByPrefix(lookUp, prefix); }

    public string kac(string code) { return binder.LoadLookupText(code); }
    public string GetItemDescription(string code) { return binder.LoadLookupText(code); }

    public string kad(string code) { return binder.LoadLookupCode(code); }
    public string GetCurrency(string code) { return binder.LoadLookupCode(code); }
    public string GetItemUnit(string code) { return binder.LoadLookupCode(code); }

    public double kab(DateTime date, string code) { return binder.GetDateDifference(date, code); }
    public double GetBalance(DateTime date, string code) { return binder.GetDateDifference(date, code); }

    public static double kab(string code, double balance, double credit) { return LookupBinder.ComputeAdjustment(code, balance, credit); }
}

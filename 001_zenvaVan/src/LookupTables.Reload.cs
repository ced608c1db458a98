/// <summary>
/// The refresh ParameterEditorForm runs after saving the parameters: the two settings caches
/// built at start-up read the stored rows again, so the new values reach AppSettings.
/// </summary>
internal sealed partial class LookupTables
{
    public void aqb()
    {
        PageCache cache = PageCache.GetInstance();
        if (cache != null) cache.StartLoad();
    }

    public void yrv()
    {
        SettingsLoader loader = SettingsLoader.GetInstance();
        if (loader != null) loader.RunLoad();
    }
}

/*
 * Reads the program's settings table (through SettingsLoader) on Connect and answers for one
 * setting by its name with LookupValue.
 */
public sealed class DatabaseManager
{
    public void Connect()
    {
        new SettingsLoader().LoadSettings(ConnectionSettings.MainConnectionString);
    }

    /// <summary>The setting's value as loaded, or an empty text when there is none of that name.</summary>
    public string LookupValue(string name)
    {
        string value;
        return SettingsLoader.settings.TryGetValue(name, out value) ? value : string.Empty;
    }
}

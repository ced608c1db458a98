/*
 * Opens the local settings database before the first window: SettingsDatabase upgrades its schema
 * on opening, and its stored parameters are copied into AppSettings before anything reads them.
 */
internal static class Bootstrapper
{
    public static void LoadLocalSettings()
    {
        SettingsDatabase settings = new SettingsDatabase();
        if (settings.OpenConnection() == 0)
        {
            settings.LoadSettings();
        }
    }
}

/*
 * Where the program's data lives: PostgreSQL on this machine (127.0.0.1), database, user and
 * password zenvavan, as db/setup.sh creates them. Every name the code uses for a connection is the
 * same database.
 */
public static class ConnectionSettings
{
    private const string Text = "Host=127.0.0.1;Port=5432;Database=zenvavan;Username=zenvavan;Password=zenvavan";

    public static readonly ConnectionSettings2 MainConnectionString = Create(new ConnectionSettings2());
    public static readonly ConnectionSettings2 Current = MainConnectionString;
    public static readonly ConnectionSettings2 pnh = MainConnectionString;
    public static readonly ConnectionSettings2 pgConnectInfo_Database = MainConnectionString;
    public static readonly DbSession2 wgc = (DbSession2)Create(new DbSession2());
    public static readonly DbSession2 ConnectionString = wgc;

    /// <summary>How the program reaches the database: "direct", straight to the server.</summary>
    public static string wgd()
    {
        return "direct";
    }

    private static ConnectionSettings2 Create(ConnectionSettings2 settings)
    {
        settings.SetConnectionString(Text);
        return settings;
    }
}

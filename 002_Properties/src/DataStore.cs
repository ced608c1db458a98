/*
 * Gives the rest of the program a database object whose public calls are all handed to a shared
 * RemoteInvoker. The constructor builds the database path from the application's startup folder
 * plus a stored string, and it creates a SqliteCommandRunner for that path. Each method packs this
 * instance and its own arguments into an object array, passes the array to rd together with a
 * shared resource stream and an empty string, and casts whatever comes back. Out parameters are
 * read back from the same array slots after the call.
 */
using System.IO;
using System.Data;
using System.Windows.Forms;

internal sealed class DataStore
{
    private SqliteCommandRunner runner;
    private string databasePath = string.Empty;
    private int status = -1;

    public DataStore()
    {
        // The path is the startup folder joined directly to the stored string, so any separator
        // has to come from that string.
        this.databasePath = Application.StartupPath + StringTable.GetString(195939602);
        this.runner = new SqliteCommandRunner(this.databasePath);
    }

    public int ReadCount()
    {
        object[] args = new object[1];
        args[0] = this;
        // Slot 0 always carries this instance, which gives the invoked code access to the runner
        // and path fields; the boxed result must be an int or the cast throws.
        return (int)SharedResources.GetShared().rd(SharedResources.GetResourceStream(), "", args);
    }

    public string ReadText(out bool active, out bool Chative)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = false;
        args[2] = false;
        RemoteInvoker invoker = SharedResources.GetShared();
        Stream stream = SharedResources.GetResourceStream();
        // The finally block copies slots 1 and 2 into the out parameters even if rd throws. Both
        // slots start as false, so the bool casts succeed unless the invoked code puts something
        // else there.
        try
        {
            return (string)invoker.rd(stream, "", args);
        }
        finally
        {
            active = (bool)args[1];
            Chative = (bool)args[2];
        }
    }

    public bool Validate(string value)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = value;
        return (bool)SharedResources.GetShared().rd(SharedResources.GetResourceStream(), "", args);
    }

    public bool CheckFlags(bool first, bool second)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = first;
        args[2] = second;
        return (bool)SharedResources.GetShared().rd(SharedResources.GetResourceStream(), "", args);
    }

    public int FillTable(out DataTable table)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = null;
        RemoteInvoker invoker = SharedResources.GetShared();
        Stream stream = SharedResources.GetResourceStream();
        try
        {
            return (int)invoker.rd(stream, "", args);
        }
        finally
        {
            // Slot 1 starts as null, so the out table is null unless the invoked code stores a
            // DataTable there.
            table = (DataTable)args[1];
        }
    }

    public int LoadTable(out DataTable table)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = null;
        RemoteInvoker invoker = SharedResources.GetShared();
        Stream stream = SharedResources.GetResourceStream();
        try
        {
            return (int)invoker.rd(stream, "", args);
        }
        finally
        {
            table = (DataTable)args[1];
        }
    }
}

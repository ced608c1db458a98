/*
 * Another name of OleDbSession, used by the import form: a file database opened through OLE DB.
 */
using System.Data.OleDb;

public sealed class DatabaseFile
{
    private readonly OleDbSession session;

    public DatabaseFile(string path)
    {
        this.session = new OleDbSession(path);
    }

    public int Connect() { return this.session.Open(); }
    public int Connect(bool readOnly) { return this.session.Open(readOnly); }
    public OleDbConnection GetConnection() { return this.session.GetConnection(); }
}

/*
 * Opens and closes an OLE DB connection to a file path fixed at construction. Open picks a
 * connection-string prefix by matching AppSettings.cvz against two settings and appends read-only
 * and shared-access fragments. OpenFallback appends one fixed fragment after the path instead.
 * Every attempt closes an open connection, replaces conn with a new object and shows an error box
 * on failure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

internal sealed class OleDbSession
{
    private OleDbConnection conn;
    private string dbPath = string.Empty;
    private string strCnnStr = string.Empty;

    public OleDbSession(string dbPath)
    {
        this.dbPath = dbPath;
        // An unopened connection lets the first Open check State without a null test.
        conn = new OleDbConnection();
    }

    /// <summary>
    /// Defaults to read-only with shared access; Open(bool) turns sharing off.
    /// </summary>
    public int Open()
    {
        return Open(true, true);
    }

    public int Open(bool IndA)
    {
        return Open(IndA, false);
    }

    public int OpenFallback()
    {
        return OpenFallback(false, false);
    }

    public int Open(bool accessReadOnly, bool AccessShared)
    {
        // Both paths below overwrite -1, so callers get 0 on success and 1 on failure.
        int errCode = -1;
        if (conn.State == ConnectionState.Open)
        { conn.Close(); }

        // If cvz matches neither setting, strCnnStr keeps the string an earlier call built, or
        // stays empty, and an empty string makes Open fail into the catch.
        if (AppSettings.cvz.Equals(StringTable.goq(-1823353212)))
        {
            strCnnStr = StringTable.goq(-1823241045)
             + dbPath + StringTable.goq(-1823240321)
             + strReadOnly(accessReadOnly)
             + StringTable.goq(-1823240374);
            if (AccessShared) strCnnStr += StringTable.goq(-1823240398);
            strCnnStr += StringTable.goq(-1823240385);
        }
        else if (AppSettings.cvz.Equals(StringTable.goq(-1823344838)))
        {
            strCnnStr = StringTable.goq(-1823240409)
                        + dbPath + StringTable.goq(-1823240321)
                        + strReadOnly(accessReadOnly)
                        + StringTable.goq(-1823240374);
            if (AccessShared) strCnnStr += StringTable.goq(-1823240398);
            strCnnStr += StringTable.goq(-1823240385);
        }

        // A new object replaces the old one, so references from an earlier GetConnection still
        // point at the closed instance.
        conn = new OleDbConnection(strCnnStr);

        try
        {
            conn.Open();
            errCode = 0;
        }
        catch (Exception E)
        {
            // The user sees the fixed prefix plus the exception text; no exception reaches the
            // caller.
            MessageBox.Show(StringTable.goq(-1823240200)
                            + E.Message,
                            StringValues.FirstValue,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            errCode = 1;
        }
        return errCode;
    }

    public int OpenFallback(bool accessReadOnly, bool AccessShared)
    {
        int errCode = -1;
        if (conn.State == ConnectionState.Open)
        { conn.Close(); }

        strCnnStr = StringTable.goq(-1823240409)
                    + dbPath
                    + StringTable.goq(-1823240245);
        conn = new OleDbConnection(strCnnStr);
        try
        {
            conn.Open();
            errCode = 0;
        }
        catch (Exception E)
        {
            MessageBox.Show(StringTable.goq(-1823240200)
                            + E.Message,
                            StringValues.FirstValue,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            errCode = 1;
        }
        return errCode;
    }

    /// <summary>
    /// Its result is placed right after the fragment that follows the path, before the optional
    /// shared-access fragment.
    /// </summary>
    private string strReadOnly(bool AIP)
    {
        string strOut = string.Empty;
        if (!AIP)
        { strOut = StringTable.goq(-1823240313); }
        else
        { strOut = StringTable.goq(-1823366961); }
        return strOut;
    }

    /// <summary>
    /// Empty when cvz matches neither setting; GetProviderKeyword follows the same rule and returns
    /// one keyword for both.
    /// </summary>
    public static string GetDriverName()
    {
        string strOut = string.Empty;
        if (AppSettings.cvz.Equals(StringTable.goq(-1823344838)))
        {
            strOut = StringTable.goq(-1823241153);
        }
        else if (AppSettings.cvz.Equals(StringTable.goq(-1823353212)))
        {
            strOut = StringTable.goq(-1823240979);
        }
        return strOut;
    }

    public static string GetProviderKeyword()
    {
        string strOut = string.Empty;
        if (AppSettings.cvz.Equals(StringTable.goq(-1823344838)))
        {
            strOut = StringTable.goq(-1823241015);
        }
        else if (AppSettings.cvz.Equals(StringTable.goq(-1823353212)))
        {
            strOut = StringTable.goq(-1823241015);
        }
        return strOut;
    }

    public void Close()
    {
        if (conn != null)
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Returns the object from the latest attempt, which stays closed if that attempt failed.
    /// </summary>
    public OleDbConnection GetConnection()
    {
        return conn;
    }
}

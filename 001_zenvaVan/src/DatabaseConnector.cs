/*
 * Opens an OLE DB connection to a file given at construction, building the connection string from
 * one of two prefixes chosen by whether RuntimeInfo.lvf() returns 32 or 64; callers run
 * TryConnect, then GetConnection.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

sealed class DatabaseConnector {
    OleDbConnection connection;
    String filePath = String.Empty;
    String connectionString = String.Empty;
    String connectionOptions = StringLookup.alk(-374490449);


    public DatabaseConnector(String file){
        filePath = file;
        connection = new OleDbConnection();
    }

    /// <summary>
    /// Returns 0 when Open succeeds and 1 after showing the error; the initial -1 is always
    /// overwritten.
    /// </summary>
    public int TryConnect() {
        int status = -1;
        if (connection.State == System.Data.ConnectionState.Open) {
            connection.Close();
        }
        if (RuntimeInfo.lvf() == 32) {
            connectionString = StringLookup.alk(-374490025) + filePath + StringLookup.alk(-374490462) + connectionOptions;
        }
        else if (RuntimeInfo.lvf() == 64) {
            connectionString = StringLookup.alk(-374490167) + filePath + StringLookup.alk(-374490462) + connectionOptions;
        }
        // A fresh object replaces the old one, so references taken earlier from GetConnection keep
        // the closed connection.
        connection = new OleDbConnection(connectionString);
        try {
            connection.Open();
            status = 0;
        }
        catch (Exception ex) {
            MessageBox.Show(StringLookup.alk(-374490466) + ex.Message, AppInfo.ezh, MessageBoxButtons.OK, MessageBoxIcon.Error);
            status = 1;//fail
        }
        return status;
    }
    public OleDbConnection GetConnection() {
        return connection;
    }
}

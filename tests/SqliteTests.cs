using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Xunit;

public class SqliteTests
{
    // Open2 builds its connection string from hidden strings, so the test hands the session an open
    // connection to a file it makes; the statements then run through SqliteSession's own methods.
    [Fact]
    public void SessionRunsAStatementAndReadsRowsBackWithAParameter()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sdb");
        SqliteSession session = new SqliteSession(file);
        session.Connection = new SQLiteConnection("Data Source=" + file);
        session.Connection.Open();
        try
        {
            Assert.Equal(0, session.ExecuteStatement("create table item (code text, qty integer)"));
            Assert.Equal(0, session.ExecuteStatement("insert into item values ('A', 2), ('B', 5)"));
            Assert.Equal(1, session.ExecuteStatement("insert into missing values (1)"));

            session.BeginCommand("select code, qty from item where qty > @qty");
            session.BindParameter("@qty", 3);
            DataTable table = null;
            Assert.Equal(0, session.FillTable("item", ref table));
            Assert.Equal("item", table.TableName);
            Assert.Single(table.Rows);
            Assert.Equal("B", table.Rows[0]["code"]);
            Assert.Null(session.Command);
        }
        finally
        {
            session.Close2();
            Assert.Null(session.Connection);
            File.Delete(file);
        }
    }
}

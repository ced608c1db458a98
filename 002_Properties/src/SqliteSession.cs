/*
 * Wraps one SQLite connection and builds batches of parameterised statements on it. The caller
 * sets a path through a constructor or SetPath, then calls Open2 or OpenFresh to create
 * Connection. To write data, BeginUpdate picks insert or update and the table, QueueUpdateColumn
 * adds column/value pairs, and FlushStatement appends the generated statement to sqlBuilder and
 * queues its parameters. ExecuteNonQuery2 then runs the whole accumulated batch at once. For
 * reads, BeginCommand with BindParameter and FillTable uses the shared Command, while QueryTable,
 * QueryTableWithError, GetSchema and ExecuteStatement each run their own SQL. Most methods return
 * 0 on success and a nonzero code otherwise.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Windows.Forms;

internal sealed partial class SqliteSession
{
 /// <summary>
 /// Shared by every command built here. It is null until Open2 or OpenFresh succeeds and is set
 /// back to null by Close2, and the statement-building methods do nothing while it is null.
 /// </summary>
 public SQLiteConnection Connection;

 /// <summary>
 /// The command last created by BeginCommand or ExecuteNonQuery2. FillTable reads it and clears it
 /// after a successful fill.
 /// </summary>
 public SQLiteCommand Command;

 private string filePath = string.Empty;

 private string lastSql = string.Empty;

 /// <summary>
 /// Parallel to columnValues: entry i of one belongs to entry i of the other, and BuildInsert
 /// relies on both having the same length.
 /// </summary>
 private ArrayList columnNames;

 private ArrayList columnValues;

 /// <summary>
 /// Parallel to parameterValues. ExecuteNonQuery2 binds these pairs in queue order.
 /// </summary>
 private ArrayList parameterNames;

 private ArrayList parameterValues;

 /// <summary>
 /// updateColumns, updateValues, updateOperators and updateJoiners are read together by
 /// BuildUpdate, position by position.
 /// </summary>
 private ArrayList updateColumns;

 private ArrayList updateValues;

 private ArrayList updateOperators;

 private ArrayList updateJoiners;

 /// <summary>
 /// Holds the text of the whole batch. BeginCommand and FlushStatement append to it, and
 /// ExecuteNonQuery2 sets it to null after a successful run.
 /// </summary>
 private StringBuilder sqlBuilder;

 private string tableName = string.Empty;

 private SqliteSession.UpdateKind updateKind;
 /// <summary>
 /// BeginCommand uses this as CommandTimeout unless useShortTimeout is set, in which case it uses
 /// shortCommandTimeout.
 /// </summary>
 private int commandTimeout = 7200000;

 private int shortCommandTimeout = 60000;

 private bool useShortTimeout;

 /// <summary>
 /// Suffix added to parameter names so that the same column used in successive statements of one
 /// batch gets distinct names. ResetState sets it to 0 and FlushStatement increments it.
 /// </summary>
 private int statementIndex;

 /// <summary>
 /// The path stays empty until SetPath or OpenFresh supplies one.
 /// </summary>
 public SqliteSession()
 {
  this.parameterNames = new ArrayList();
  this.parameterValues = new ArrayList();
  this.ResetState();
 }

 public SqliteSession(string filePath)
 {
  this.filePath = filePath;
  this.parameterNames = new ArrayList();
  this.parameterValues = new ArrayList();
  this.ResetState();
 }

 public void SetPath(string filePath)
 {
  this.filePath = filePath;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int Open2()
 {
  int num = -1;
  try
  {
   this.Connection = new SQLiteConnection(StringResolver.GetString(-1979465619) + this.filePath + StringResolver.GetString(-1979465614));
   this.Connection.Open();
   num = 0;
  }
  catch (System.Exception ex)
  {
   num = 1;
   System.Windows.Forms.MessageBox.Show(StringResolver.GetString(-1979465704) + this.filePath + StringResolver.GetString(-1979465692) + ex.Message, Messages.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
  }
  return num;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int OpenFresh(string filePath)
 {
  int num = -1;
  if (File.Exists(filePath))
  {
   try
   {
    File.Delete(filePath);
   }
   catch (System.Exception ex)
   {
    num = 2;
    System.Windows.Forms.MessageBox.Show(StringResolver.GetString(-1979465523) + this.filePath + StringResolver.GetString(-1979465692) + ex.Message, Messages.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    return num;
   }
  }
  this.filePath = filePath;
  try
  {
   this.Connection = new SQLiteConnection(StringResolver.GetString(-1979465619) + this.filePath + StringResolver.GetString(-1979465489));
   this.Connection.Open();
   num = 0;
  }
  catch (System.Exception ex2)
  {
   num = 1;
   System.Windows.Forms.MessageBox.Show(StringResolver.GetString(-1979465484) + this.filePath + StringResolver.GetString(-1979465692) + ex2.Message, Messages.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
  }
  return num;
 }

 /// <summary>
 /// Starts a new batch. Every list and the builder are replaced, so queued columns, update entries
 /// and parameters are dropped, and statementIndex goes back to 0.
 /// </summary>
 public void ResetState()
 {
  this.columnNames = new ArrayList();
  this.columnValues = new ArrayList();
  this.parameterNames = new ArrayList();
  this.parameterValues = new ArrayList();
  this.updateColumns = new ArrayList();
  this.updateValues = new ArrayList();
  this.updateOperators = new ArrayList();
  this.updateJoiners = new ArrayList();
  this.sqlBuilder = new StringBuilder();
  this.statementIndex = 0;
 }

 /// <summary>
 /// The SQL is appended to whatever the builder already holds, so CommandText is the whole
 /// accumulated text, not only sql. A new Command is created on every call.
 /// </summary>
 public void BeginCommand(string sql)
 {
  if (this.sqlBuilder == null)
  {
   this.sqlBuilder = new StringBuilder();
  }
  this.lastSql = sql;
  this.sqlBuilder.Append(sql);
  this.Command = new SQLiteCommand();
  this.Command.Connection = this.Connection;
  this.Command.CommandText = this.GetSql();
  if (this.useShortTimeout)
  {
   this.Command.CommandTimeout = this.shortCommandTimeout;
   return;
  }
  this.Command.CommandTimeout = this.commandTimeout;
 }

 public string GetSql()
 {
  return this.sqlBuilder.ToString();
 }

 /// <summary>
 /// Adds the parameter straight to the current Command, so BeginCommand must have run first.
 /// QueueParameter instead defers binding until ExecuteNonQuery2.
 /// </summary>
 public void BindParameter(string paramName, object value)
 {
  this.Command.Parameters.AddWithValue(paramName, value);
 }

 public void QueueParameter(string paramName, object value)
 {
  this.parameterNames.Add(paramName);
  this.parameterValues.Add(value);
 }

 private void AddParameter(string paramName, object value)
 {
  this.parameterNames.Add(paramName);
  this.parameterValues.Add(value);
 }

 private void ClearParameters()
 {
  this.parameterNames.Clear();
  this.parameterValues.Clear();
 }

 private int GetParameterCount()
 {
  return this.parameterNames.Count;
 }

 /// <summary>
 /// Ignored while there is no connection. The pair waits in columnNames/columnValues until
 /// FlushStatement consumes it.
 /// </summary>
 public void QueueUpdateColumn(string columnName, object columnValue)
 {
  if (this.Connection == null)
  {
   return;
  }
  this.columnNames.Add(columnName);
  this.columnValues.Add(columnValue);
 }

 /// <summary>
 /// Starts a statement. Columns queued since the last flush are discarded, but the update lists are
 /// left as they are.
 /// </summary>
 public void BeginUpdate(SqliteSession.UpdateKind kind, string tableName)
 {
  if (this.Connection == null)
  {
   return;
  }
  this.updateKind = kind;
  this.columnNames = new ArrayList();
  this.columnValues = new ArrayList();
  this.tableName = tableName;
  this.tableName = tableName;
 }

 /// <summary>
 /// Appends the statement for the current kind to the batch. It then nulls the column and update
 /// lists, so BeginUpdate must recreate the column lists before QueueUpdateColumn is used again.
 /// Incrementing statementIndex keeps the next statement's parameter names apart.
 /// </summary>
 public void FlushStatement()
 {
  if (this.Connection == null)
  {
   return;
  }
  string text = string.Empty;
  switch (this.updateKind)
  {
  case SqliteSession.UpdateKind.Insert:
   text = this.BuildInsert();
   break;
  case SqliteSession.UpdateKind.Update:
   text = this.BuildUpdate(SqliteSession.SqlStatementKind.EndsWithWhere);
   break;
  }
  this.sqlBuilder.Append(text);
  this.columnValues = null;
  this.columnNames = null;
  this.updateColumns = null;
  this.updateValues = null;
  this.updateOperators = null;
  this.updateJoiners = null;
  this.statementIndex++;
 }

 /// <summary>
 /// The template receives the table as {0}, the column list as {1} and the placeholder list as {2}.
 /// A separator follows every column except the last. For columns A and B at statementIndex 2, the
 /// column list is A, separator, B, and each placeholder is prefix + column + infix + 2. The same
 /// names are then queued with the matching values.
 /// </summary>
 private string BuildInsert()
 {
  string file = StringResolver.GetString(-1979465560);
  string text = string.Empty;
  string text2 = string.Empty;
  int count = this.columnNames.Count;
  for (int i = 0; i < count; i++)
  {
   if (i + 1 < count)
   {
    text = text + this.columnNames[i] + StringResolver.GetString(-1979465403);
    text2 = text2 + StringResolver.GetString(-1979465380) + this.columnNames[i] + StringResolver.GetString(-1979465388) + this.statementIndex + StringResolver.GetString(-1979465403);
   }
   else
   {
    text += this.columnNames[i];
    text2 = text2 + StringResolver.GetString(-1979465380) + this.columnNames[i] + StringResolver.GetString(-1979465388) + this.statementIndex;
   }
  }
  string result = string.Format(file, this.tableName, text, text2);
  int count2 = this.columnValues.Count;
  for (int j = 0; j < count2; j++)
  {
   this.AddParameter(string.Concat(new object[]
   {
    StringResolver.GetString(-1979465380),
    this.columnNames[j],
    StringResolver.GetString(-1979465388),
    this.statementIndex.ToString()
   }), this.columnValues[j]);
  }
  return result;
 }

 /// <summary>
 /// Only EndsWithWhere and Plain choose a template; any other kind leaves the template empty. Each
 /// entry adds the column, its operator, a placeholder made of a prefix, the column, its position i
 /// and statementIndex, then its joiner. Exceptions while building are swallowed, for example when
 /// a list is null. An all-blank clause is replaced by fixed resolved text.
 /// </summary>
 private string BuildUpdate(SqliteSession.SqlStatementKind updateEndsWithWhere)
 {
  string text = string.Empty;
  if (updateEndsWithWhere == SqliteSession.SqlStatementKind.EndsWithWhere)
  {
   text = StringResolver.GetString(-1979465376);
  }
  else if (updateEndsWithWhere == SqliteSession.SqlStatementKind.Plain)
  {
   text = StringResolver.GetString(-1979465457);
  }
  string text2 = string.Empty;
  string result = string.Empty;
  int num = 0;
  try
  {
   num = this.updateColumns.Count;
   for (int i = 0; i < num; i++)
   {
    text2 = string.Concat(new object[]
    {
     text2,
     this.updateColumns[i],
     StringResolver.GetString(-1979465428),
     this.updateOperators[i],
     StringResolver.GetString(-1979465436),
     this.updateColumns[i],
     i,
     this.statementIndex,
     StringResolver.GetString(-1979465428),
     this.updateJoiners[i],
     StringResolver.GetString(-1979465428)
    });
   }
  }
  catch (System.Exception)
  {
  }
  if (text2.Trim().Equals(string.Empty))
  {
   text2 = StringResolver.GetString(-1979465421);
  }
  result = string.Format(text, this.tableName, text2);
  try
  {
   num = this.updateColumns.Count;
   // Parameter names are the prefix, the column, j and statementIndex with nothing between them.
   // For column Qty at j=0 and statementIndex 3, the name is the prefix followed by Qty03.
   for (int j = 0; j < num; j++)
   {
    this.AddParameter(string.Concat(new object[]
    {
     StringResolver.GetString(-1979465380),
     this.updateColumns[j],
     j.ToString(),
     this.statementIndex.ToString()
    }), this.updateValues[j]);
   }
  }
  catch (System.Exception)
  {
  }
  return result;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int FillTable(string tableName, ref DataTable dataTable)
 {
  int result = -1;
  DataTable dataTable2 = new DataTable(tableName);
  dataTable2.Columns.Clear();
  dataTable2.Clear();
  SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(this.Command);
  try
  {
   sQLiteDataAdapter.Fill(dataTable2);
   result = 0;
  }
  catch (System.Exception ex)
  {
   System.Windows.Forms.MessageBox.Show(ex.Message);
   result = 10;
   return result;
  }
  this.Command = null;
  dataTable = dataTable2;
  sQLiteDataAdapter.Dispose();
  sQLiteDataAdapter = null;
  return result;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int ExecuteNonQuery2(out string errMsg)
 {
  int result = -1;
  string text = string.Empty;
  if (this.Connection == null)
  {
   errMsg = text;
   return result;
  }
  string commandText = string.Empty;
  this.Command = new SQLiteCommand();
  this.Command.Connection = this.Connection;
  commandText = this.sqlBuilder.ToString();
  this.Command.CommandText = commandText;
  int num = 0;
  // Binds every queued parameter in the order it was queued.
  while (num < this.GetParameterCount())
  {
   this.Command.Parameters.AddWithValue(this.parameterNames[num].ToString(), this.parameterValues[num]);
   num++;
  }
  try
  {
   // After success the batch text and the column lists are dropped. A SQLiteException instead
   // returns 11 with its message and keeps the batch, while other exception types propagate to the
   // caller.
   this.Command.ExecuteNonQuery();
   this.sqlBuilder = null;
   this.columnValues = null;
   this.columnNames = null;
   result = 0;
  }
  catch (SQLiteException ex)
  {
   string message = ex.Message;
   text = message;
   result = 11;
  }
  errMsg = text;
  return result;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public DataTable QueryTable(string sql)
 {
  DataTable dataTable = new DataTable(StringResolver.GetString(-1979465266));
  SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
  sQLiteCommand.CommandText = sql;
  try
  {
   using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
   {
    dataTable.Load(sQLiteDataReader);
    sQLiteDataReader.Close();
   }
  }
  catch (System.Exception ex)
  {
   System.Windows.Forms.MessageBox.Show(ex.Message);
  }
  sQLiteCommand.Dispose();
  return dataTable;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public DataTable QueryTableWithError(string sql, out string errMsg, out int rv)
 {
  DataTable dataTable = new DataTable(StringResolver.GetString(-1979465266));
  string text = string.Empty;
  int num = -1;
  SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
  sQLiteCommand.CommandText = sql;
  try
  {
   using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
   {
    dataTable.Load(sQLiteDataReader);
    sQLiteDataReader.Close();
   }
   num = 0;
  }
  catch (System.Exception ex)
  {
   num = 1;
   text = ex.Message;
  }
  sQLiteCommand.Dispose();
  rv = num;
  errMsg = text;
  return dataTable;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int GetSchema(string sql, ref DataTable dataTable, out string errMsg, bool releaseCommand)
 {
  int result = -1;
  SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
  sQLiteCommand.CommandText = StringResolver.GetString(-1979465256) + sql;
  string text = string.Empty;
  DataTable dataTable2 = null;
  try
  {
   using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader(System.Data.CommandBehavior.KeyInfo))
   {
    dataTable2 = sQLiteDataReader.GetSchemaTable();
    sQLiteDataReader.Close();
   }
   result = 0;
  }
  catch (System.Exception ex)
  {
   result = 10;
   text = ex.Message;
  }
  sQLiteCommand.Dispose();
  if (releaseCommand)
  {
   sQLiteCommand = null;
  }
  dataTable = dataTable2;
  errMsg = text;
  return result;
 }

 [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "<Pending>")]
 public int ExecuteStatement(string sql)
 {
  int result = -1;
  SQLiteCommand sQLiteCommand = new SQLiteCommand(this.Connection);
  sQLiteCommand.CommandText = sql;
  try
  {
   sQLiteCommand.ExecuteNonQuery();
   result = 0;
  }
  catch (System.Exception)
  {
   result = 1;
  }
  sQLiteCommand.Dispose();
  return result;
 }

 /// <summary>
 /// Closes only an open connection. A connection in any other state is kept, and an exception,
 /// including the one raised when Connection is null, is swallowed.
 /// </summary>
 public void Close2()
 {
  try
  {
   if (this.Connection.State == System.Data.ConnectionState.Open)
   {
    this.Connection.Close();
    this.Connection = null;
   }
  }
  catch (System.Exception)
  {
  }
 }
}

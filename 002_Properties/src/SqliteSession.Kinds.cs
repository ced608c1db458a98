/*
 * The two choices that SqliteSession's statement builder takes: which statement BeginUpdate starts,
 * and whether an UPDATE's text is left open for a WHERE clause.
 */
internal sealed partial class SqliteSession
{
 public enum UpdateKind
 {
  Insert,
  Update
 }

 private enum SqlStatementKind
 {
  Plain,
  EndsWithWhere
 }
}

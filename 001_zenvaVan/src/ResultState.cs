/*
 * Which statement SqliteCommandRunner builds for a row.
 */
public enum ResultState
{
    InsertCommand,
    UpdateCommand
}

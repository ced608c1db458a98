/*
 * Kinds of statement QueryRunner.BeginCommand starts.
 */
public enum CommandOption
{
    Insert,
    Update
}

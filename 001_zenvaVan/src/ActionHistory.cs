/*
 * Held by MainForm as a field; the main form makes one and calls nothing on it.
 */
internal sealed class ActionHistory
{
}

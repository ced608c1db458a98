/*
 * Held by the detail form; the form makes one and calls nothing on it.
 */
public sealed class DataHandler
{
}

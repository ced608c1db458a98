/// <summary>
/// The error dialog of ErrorReporter.ShowTextDialog: ResultDialog2 with the message as its title
/// line and the collected error text in its read-only box.
/// </summary>
public sealed class TextDialog : ResultDialog2
{
    public TextDialog(string message, string source) : base(message, source) { }
}

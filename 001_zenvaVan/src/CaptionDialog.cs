/// <summary>
/// The error dialog of ErrorReporter.ShowCaptionedDialog: ResultDialog2 whose window caption the
/// caller sets through Text and whose read-only box shows inq. ResultDialog2 copies its texts
/// into the controls on Load, so inq set before ShowDialog is shown.
/// </summary>
public sealed class CaptionDialog : ResultDialog2
{
    public CaptionDialog() : base(string.Empty, string.Empty) { }

    public string inq
    {
        get { return contentText; }
        set { contentText = value; }
    }
}

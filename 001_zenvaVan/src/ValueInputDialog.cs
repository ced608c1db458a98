/// <summary>
/// Asks for one value: the caption is the window title and the current value starts in the box.
/// The show methods give 1 when the user confirms with OK; only then do the callers read the
/// typed value back.
/// </summary>
public sealed class ValueInputDialog : InputDialog
{
    public ValueInputDialog(string caption, string value)
    {
        Text = caption;
        lmj = value;
    }

    public int ShowInput() { return Run(); }
    public int ShowAndGetResult() { return Run(); }
    public int gvd() { return Run(); }

    public string GetValue() { return lmj; }
    public string Value() { return lmj; }
    public string vya() { return lmj; }
}

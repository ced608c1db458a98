/// <summary>
/// Shows one value in an editable box under the caption the caller puts in Text
/// (DialogLauncher.ShowInputDialog). ValueInputDialog is the same dialog with a result.
/// </summary>
public class InputDialog : FieldDialog
{
    public InputDialog() : base("Value") { }

    public string lmj
    {
        get { return Str("Value"); }
        set { Put("Value", value); }
    }
}

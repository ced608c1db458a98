/// <summary>
/// Shows the code of the selected line (an item or store code) as ResultDialog2's title; the
/// detail query is hidden in the callers, so nothing more is shown.
/// </summary>
public class DetailForm : ResultDialog2
{
    public DetailForm(string code) : base(code, string.Empty) { }
}

/// <summary>Shows the help text MonthlyBatchForm hands in, in ResultDialog2's read-only box.</summary>
public sealed class HelpDialog : ResultDialog2
{
    public HelpDialog(string text) : base(string.Empty, text) { }
}

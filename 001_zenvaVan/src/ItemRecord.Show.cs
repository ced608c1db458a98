/*
 * The show calls of ItemRecord.
 * Each returns the result its callers test for a confirmed edit, Cancel otherwise.
 */
internal sealed partial class ItemRecord
{
    public ValueConverter.FilterResult Execute() { return Edit() == System.Windows.Forms.DialogResult.OK ? ValueConverter.FilterResult.Success : ValueConverter.FilterResult.Cancel; }
    public ValueConverter.FilterResult vys() { return Execute(); }
    public ValueConverter.FilterResult prc_ACTUALIZA_MATRIZ() { return Execute(); }
    public ValueConverter.FilterResult ShowEditor() { return Edit() == System.Windows.Forms.DialogResult.OK ? ValueConverter.FilterResult.Ok : ValueConverter.FilterResult.Cancel; }
}

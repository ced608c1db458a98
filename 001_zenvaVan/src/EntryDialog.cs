/// <summary>
/// Opened by ParameterEditorForm to add a parameter to the group it hands in, shown as
/// ResultDialog2's title. The parameter table and its statements are hidden strings, so no entry
/// is written here; ParameterEditorForm reloads the group after the dialog closes either way.
/// </summary>
public sealed class EntryDialog : ResultDialog2
{
    public EntryDialog(string group) : base(group, string.Empty) { }
}

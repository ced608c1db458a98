/// <summary>
/// The open list window that RecordEntryForm (RefreshData) or JournalEntryForm (ohl, Name "PospurchasereturnSearch") refreshes after a save, found by its Name among the open
/// forms. No form of the first commit carries that name, so nothing implements it yet.
/// </summary>
public interface RefreshableForm5
{
    void RefreshData();
    void ohl();
}

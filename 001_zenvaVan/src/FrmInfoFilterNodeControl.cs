/// <summary>
/// The open list window that ItemEditForm (Name "FrmInfoFilterNodeControl") refreshes after a save, found by its Name among the open
/// forms. No form of the first commit carries that name, so nothing implements it yet.
/// </summary>
public interface FrmInfoFilterNodeControl
{
    void ExecuteRefresh();
}

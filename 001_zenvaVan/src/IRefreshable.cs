/// <summary>
/// An open list window (Name "nr") that DocumentEditForm asks to reload after a save.
/// </summary>
public interface IRefreshable
{
    void RefreshData();
}

/// <summary>
/// A window named "frmMenu" that RecordEditForm2 reloads after a warehouse is saved. The one
/// form of that name in the program is the tutorial menu (Tutorial.frmMenu), which implements it
/// by reading its folder again.
/// </summary>
public interface ChildForm2
{
    void MenuReload();
}

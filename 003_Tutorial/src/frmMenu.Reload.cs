namespace Tutorial
{
    /// <summary>RecordEditForm2 reloads every open "frmMenu" through ChildForm2.</summary>
    public partial class frmMenu : ChildForm2
    {
        public void MenuReload()
        {
            ReadFolder();
        }
    }
}

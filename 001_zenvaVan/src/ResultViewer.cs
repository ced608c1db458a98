/// <summary>
/// ResultDialog under the name RecordRepository2 uses: vvv with rows fills the grid, vvv with a
/// text sets the line above it.
/// </summary>
public sealed class ResultViewer : ResultDialog
{
    public void vvv(System.Data.DataTable rows) { SetData(rows); }
    public void vvv(string text) { SetMessage(text); }
}

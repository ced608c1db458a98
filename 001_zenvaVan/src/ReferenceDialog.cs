/// <summary>
/// Edits the region and station codes of a record under the captions the caller hands in; on a
/// result of 1 the caller reads both back.
/// </summary>
public sealed class ReferenceDialog : FieldDialog
{
    public ReferenceDialog(string regionCaption, string regionCode, string stationCaption, string stationCode) : base("Region", "Station")
    {
        Caption("Region", regionCaption);
        Caption("Station", stationCaption);
        Put("Region", regionCode);
        Put("Station", stationCode);
    }

    public int ShowReference() { return Run(); }
    public string GetRegionCode() { return Str("Region"); }
    public string GetStationCode() { return Str("Station"); }
}

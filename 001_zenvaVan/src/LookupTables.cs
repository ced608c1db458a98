using System.Collections.Generic;

/// <summary>
/// Shared code tables that LookupBinder reads: apv maps a code to its code name, apw a code to its
/// description (its first character is the group the look-ups filter on) and apx holds the
/// separate list LookupBinder shows for one special group. apz gives the one shared instance,
/// whose aqb and yrv refresh the tables after the parameters are saved.
/// </summary>
internal sealed partial class LookupTables
{
    public static Dictionary<string, string> apv = new Dictionary<string, string>();
    public static Dictionary<string, string> apw = new Dictionary<string, string>();
    public static Dictionary<string, string> apx = new Dictionary<string, string>();

    private static readonly LookupTables shared = new LookupTables();

    public static LookupTables apz() { return shared; }
}

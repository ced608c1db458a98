/*
 * Names a filled DataTable before it is added to a report DataSet, so relations and the report
 * layout can find it by name.
 */
using System.Data;

internal static class TableNaming
{
    public static void Apply(DataTable table, string name)
    {
        table.TableName = name;
    }

    public static void tbj(DataTable table, string name)
    {
        Apply(table, name);
    }
}

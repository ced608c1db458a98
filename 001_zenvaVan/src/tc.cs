/*
 * Builds the data set of the VID, PRI and LayoutType18 report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so vmi() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class tc
{
    public tc(string connectionString)
    {
    }

    public DataSet vmi()
    {
        throw new NotSupportedException("tc: the queries of this report layout are not in the program's files");
    }
}

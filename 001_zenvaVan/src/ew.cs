/*
 * Builds the data set of the CN and POSRetailC report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so gsp() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class ew
{
    public ew(string connectionString)
    {
    }

    public DataSet gsp()
    {
        throw new NotSupportedException("ew: the queries of this report layout are not in the program's files");
    }
}

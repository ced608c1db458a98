/*
 * Builds the data set of the CR and POSRetailR report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so vp() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class g
{
    public g(string connectionString)
    {
    }

    public DataSet vp()
    {
        throw new NotSupportedException("g: the queries of this report layout are not in the program's files");
    }
}

/*
 * Builds the data set of the DN and POSRetailD report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so dni() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class ci
{
    public ci(string connectionString)
    {
    }

    public DataSet dni()
    {
        throw new NotSupportedException("ci: the queries of this report layout are not in the program's files");
    }
}

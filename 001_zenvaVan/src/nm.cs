/*
 * Builds the data set of the CND report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so psj() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class nm
{
    public nm(string connectionString)
    {
    }

    public DataSet psj()
    {
        throw new NotSupportedException("nm: the queries of this report layout are not in the program's files");
    }
}

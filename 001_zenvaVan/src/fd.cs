/*
 * Builds the data set of the POSMobile and POSOrder report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so gxu() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class fd
{
    public fd(string connectionString)
    {
    }

    public DataSet gxu(bool secondLayout = false)
    {
        throw new NotSupportedException("fd: the queries of this report layout are not in the program's files");
    }
}

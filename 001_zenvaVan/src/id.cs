/*
 * Builds the data set of the SalesInvoiceD report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so kbc() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class id
{
    public id(string connectionString)
    {
    }

    public DataSet kbc()
    {
        throw new NotSupportedException("id: the queries of this report layout are not in the program's files");
    }
}

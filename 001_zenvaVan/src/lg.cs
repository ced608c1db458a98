/*
 * Builds the data set of the SalesInvoice and POSRetail report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so npc() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class lg
{
    public lg(string connectionString, string layoutType)
    {
    }

    public DataSet npc()
    {
        throw new NotSupportedException("lg: the queries of this report layout are not in the program's files");
    }
}

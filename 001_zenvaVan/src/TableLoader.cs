/*
 * Builds the data set of one report layout (ImagePickerForm). Its queries and table names are not in
 * the program's files, so ooj cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class TableLoader
{
    public TableLoader(string key, string moduleType)
    {
    }

    public DataSet ooj(bool salesInvoice = false)
    {
        throw new NotSupportedException("TableLoader: the queries of this report layout are not in the program's files");
    }
}

/*
 * Builds the data set of one report layout (ItemPickerForm, PrinterManager). Its queries and table names are not in
 * the program's files, so dtj() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class DataLoader
{
    public DataLoader(string key)
    {
    }

    public DataSet dtj()
    {
        throw new NotSupportedException("DataLoader: the queries of this report layout are not in the program's files");
    }
}

/*
 * Builds the data set of one report layout (ItemPickerForm). Its queries and table names are not in
 * the program's files, so vmi() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class tc
{
    public tc(string key)
    {
    }

    public DataSet vmi()
    {
        throw new NotSupportedException("tc: the queries of this report layout are not in the program's files");
    }
}

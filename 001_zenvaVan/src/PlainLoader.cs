/*
 * Builds the data set of one report layout (ImagePickerForm). Its queries and table names are not in
 * the program's files, so agm() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class PlainLoader
{
    public PlainLoader(string key)
    {
    }

    public DataSet agm()
    {
        throw new NotSupportedException("PlainLoader: the queries of this report layout are not in the program's files");
    }
}

/*
 * Builds the data set of one report layout (ImagePickerForm). Its queries and table names are not in
 * the program's files, so grl() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class RecordLoader
{
    public RecordLoader(string key)
    {
    }

    public DataSet grl()
    {
        throw new NotSupportedException("RecordLoader: the queries of this report layout are not in the program's files");
    }
}

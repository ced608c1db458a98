/*
 * Builds the data set of one report layout (ImagePickerForm). Its queries and table names are not in
 * the program's files, so ser() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class SearchLoader
{
    public SearchLoader(string key)
    {
    }

    public DataSet ser()
    {
        throw new NotSupportedException("SearchLoader: the queries of this report layout are not in the program's files");
    }
}

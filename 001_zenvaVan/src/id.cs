/*
 * Builds the data set of one report layout (ItemPickerForm). Its queries and table names are not in
 * the program's files, so kbc() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class id
{
    public id(string key)
    {
    }

    public DataSet kbc()
    {
        throw new NotSupportedException("id: the queries of this report layout are not in the program's files");
    }
}

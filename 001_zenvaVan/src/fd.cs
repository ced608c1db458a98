/*
 * Builds the data set of one report layout (ItemPickerForm). Its queries and table names are not in
 * the program's files, so gxu() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class fd
{
    public fd(string key)
    {
    }

    public DataSet gxu(bool mobileLayout2 = false)
    {
        throw new NotSupportedException("fd: the queries of this report layout are not in the program's files");
    }
}

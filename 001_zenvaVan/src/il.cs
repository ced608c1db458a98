/*
 * Builds the data set of one report layout (ItemPickerForm). Its queries and table names are not in
 * the program's files, so kic() cannot be written from them: it throws NotSupportedException
 * naming the class, and that layout cannot be printed.
 */
using System;
using System.Data;

public sealed class il
{
    public il(string key)
    {
    }

    public DataSet kic()
    {
        throw new NotSupportedException("il: the queries of this report layout are not in the program's files");
    }
}

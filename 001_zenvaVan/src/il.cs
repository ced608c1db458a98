/*
 * Builds the data set of the VI report layouts for ItemPickerForm. Their queries and table names
 * are not in the program's files, so kic() throws NotSupportedException naming the class (as
 * DataLoader does), and those layouts cannot be filled.
 */
using System;
using System.Data;

internal sealed class il
{
    public il(string connectionString)
    {
    }

    public DataSet kic()
    {
        throw new NotSupportedException("il: the queries of this report layout are not in the program's files");
    }
}

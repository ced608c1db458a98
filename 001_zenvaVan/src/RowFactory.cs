/*
 * Builds the fixed 20-field rows of the exported text file (ReportForm2.cs). A field may not hold
 * the double quote or a line break, which would break the row when the file is read back, so
 * ppt(value) removes them. The row builder cleans every field that way unless the caller turns it
 * off for a row whose text must stay as it is.
 */
internal static class RowFactory
{
    public static string ppt(string value)
    {
        return value.Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
    }

    public static string[] ppt(string f1, string f2, string f3, string f4, string f5, string f6, string f7, string f8, string f9, string f10,
        string f11, string f12, string f13, string f14, string f15, string f16, string f17, string f18, string f19, string f20, bool clean)
    {
        string[] row = new string[] { f1, f2, f3, f4, f5, f6, f7, f8, f9, f10, f11, f12, f13, f14, f15, f16, f17, f18, f19, f20 };
        if (clean)
        {
            for (int i = 0; i < row.Length; i++) row[i] = ppt(row[i]);
        }
        return row;
    }
}

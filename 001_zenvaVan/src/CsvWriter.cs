/*
 * Writes CsvRows to a file, one line each, fields separated by commas. A field holding a comma,
 * a quote or a line break is put in quotes with its quotes doubled.
 */
using System;
using System.IO;
using System.Text;

internal sealed class CsvWriter : IDisposable
{
    private StreamWriter writer;

    public CsvWriter(string fileName)
    {
        writer = new StreamWriter(fileName, false, Encoding.UTF8);
    }

    public void wzi(CsvRow row)
    {
        StringBuilder line = new StringBuilder();
        for (int i = 0; i < row.Count; i++)
        {
            string field = row[i] ?? string.Empty;
            if (i > 0)
                line.Append(',');
            if (field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                field = "\"" + field.Replace("\"", "\"\"") + "\"";
            line.Append(field);
        }
        writer.WriteLine(line.ToString());
    }

    public void Dispose()
    {
        writer.Dispose();
    }
}

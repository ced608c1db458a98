/*
 * Writes a report's DataSet to a spreadsheet file that Excel opens (SpreadsheetML: one worksheet
 * per table, a header row of column names, then one row per data row). eek saves the file, eem
 * saves it and opens it for viewing, eel saves an empty sheet (headers only) and opens it, as the
 * start of a new layout. Missing folders are created.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

internal sealed class ExcelExporter
{
    /// <summary>
    /// The SpreadsheetML namespace: every element and every Name and Type attribute is written in
    /// it, which is what lets Excel read them as workbook markup.
    /// </summary>
    private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

    public ExcelExporter()
    {
    }

    public static void eek(string path, DataSet data) { Write(path, data, true); }

    public static void eem(string path, DataSet data)
    {
        Write(path, data, true);
        // Write has already closed the file by this point, so the program the system links to the
        // extension opens the finished file.
        Process.Start(path);
    }

    public static void eel(string path, DataSet data)
    {
        Write(path, data, false);
        Process.Start(path);
    }

    private static void Write(string path, DataSet data, bool withRows)
    {
        // A bare file name gives an empty folder, so nothing is created and the file lands in the
        // current directory.
        string folder = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(folder))
            Directory.CreateDirectory(folder);
        XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
        using (XmlWriter writer = XmlWriter.Create(path, settings))
        {
            writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            writer.WriteStartElement("Workbook", Ss);
            // Declaring the ss prefix on the root lets the namespaced attributes below be written
            // as ss:Name and ss:Type.
            writer.WriteAttributeString("xmlns", "ss", null, Ss);
            int index = 0;
            foreach (DataTable table in data.Tables)
            {
                index++;
                writer.WriteStartElement("Worksheet", Ss);
                // Index counts every table, named or not, so an unnamed second table becomes
                // "Sheet2".
                writer.WriteAttributeString("Name", Ss, string.IsNullOrEmpty(table.TableName) ? "Sheet" + index : table.TableName);
                writer.WriteStartElement("Table", Ss);
                writer.WriteStartElement("Row", Ss);
                foreach (DataColumn column in table.Columns)
                    Cell(writer, column.ColumnName);
                writer.WriteEndElement();
                // With withRows false (eel), each sheet keeps only its header row.
                if (withRows)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        writer.WriteStartElement("Row", Ss);
                        foreach (DataColumn column in table.Columns)
                            Cell(writer, row[column]);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    private static void Cell(XmlWriter writer, object value)
    {
        // Only the CLR numeric types count as Number; a DBNull cell is typed String and written as
        // empty text.
        bool number = value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
            || value is long || value is ulong || value is float || value is double || value is decimal;
        writer.WriteStartElement("Cell", Ss);
        writer.WriteStartElement("Data", Ss);
        writer.WriteAttributeString("Type", Ss, number ? "Number" : value is DateTime ? "DateTime" : "String");
        // Dates go out in sortable invariant form to the second, which SpreadsheetML DateTime data
        // expects; fractions of a second are dropped.
        if (value is DateTime)
            writer.WriteString(((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        else
            writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
        writer.WriteEndElement();
        writer.WriteEndElement();
    }
}

/*
 * Converts values read from database rows and ADO.NET cells into plain .NET types, with a default
 * for missing values. The To…OrX methods treat DBNull.Value as missing, while the NullTo… methods
 * treat a null reference as missing. The class also has helpers to round-trip images through byte
 * arrays, to delete DataTable rows by matching a column's text, and to fill a combo box with the
 * installed printer names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;


public sealed class DbValueConverter
{
    public DbValueConverter()
    {

    }

    public static void FillPrinterList(ComboBox comboBox)
    {
        // The list is cleared first, so repeated calls don't add the same printer names twice.
        comboBox.Items.Clear();
        PrintDocument document = new PrintDocument();
        string printer;
        foreach (string PrinterName in PrinterSettings.InstalledPrinters)
        {
            printer = PrinterName;
            comboBox.Items.Add(printer);
        }
    }

    public static void DeleteRowsMatching(DataTable table, string columnName, string value)
    {
        int index = 0;
        if (table == null) return;
        // The loop walks backwards because Delete removes newly added rows from the collection
        // straight away, which would shift the indices of any rows still ahead in a forward loop.
        for (index = table.Rows.Count - 1; index >= 0; index--)
        {
            // Both sides are compared as strings, so a DBNull cell matches only an empty value,
            // and the comparison is ordinal and case-sensitive.
            if (ToStringOrEmpty(table.Rows[index][columnName]).Equals(value))
            {
                table.Rows[index].Delete();
            }
        }
        return;
    }

    public static object ToDateTimeOrNull(object value)
    {
        // The result stays boxed so that it can be either DBNull.Value or a DateTime, which suits
        // assigning it straight back into a DataRow cell.
        object result = DBNull.Value;
        if (value != DBNull.Value)
        {
            result = Convert.ToDateTime(value);
        }
        return result;
    }

    public static DateTime ToDateTimeOrToday(object value)
    {
        object result = DBNull.Value;
        if (value != DBNull.Value)
        {
            result = Convert.ToDateTime(value);
        }
        else
        {
            // A missing value becomes today's date at midnight, not the current time.
            result = DateTime.Today;
        }
        return Convert.ToDateTime(result);
    }

    public static string ToStringOrEmpty(object value)
    {
        string result = string.Empty;
        if (value != DBNull.Value)
        {
            result = value.ToString();
        }
        return result;
    }

    public static double ToDoubleOrZero(object value)
    {
        double result = 0;
        if (value != DBNull.Value)
        {
            result = Convert.ToDouble(value);
        }
        return result;
    }

    public static int ToInt32OrZero(object value)
    {
        int result = 0;
        if (value != DBNull.Value)
        {
            result = Convert.ToInt32(value);
        }
        return result;
    }

    public static long ToInt64OrZero(object value)
    {
        long result = 0;
        if (value != DBNull.Value)
        {
            result = Convert.ToInt64(value);
        }
        return result;
    }

    public static byte ToByteOrZero(object value)
    {
        byte result = 0;
        if (value != DBNull.Value)
        {
            // Convert.ToByte throws OverflowException for numbers outside 0–255, so a value of 300
            // fails instead of being clamped.
            result = Convert.ToByte(value);
        }
        return result;
    }

    public static bool ToBoolOrFalse(object value)
    {
        byte number = 0;
        bool result = false;
        if (value != DBNull.Value)
        {
            // The value goes through a byte, so 0 gives false, any value from 1 to 255 gives true,
            // and larger numbers throw on the conversion.
            number = Convert.ToByte(value);
            if (number == 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
        }
        return result;
    }

    public static Image ToImageOrNull(object value)
    {
        Image result = null;
        if (value != DBNull.Value)
        {
            byte[] bytes = new byte[0];
            // Any failure, whether the value is not a byte[] or the bytes are not a decodable
            // image, is caught and gives null.
            try
            {
                bytes = (byte[])value;
                // The stream is left open on purpose: Image.FromStream needs its source stream to
                // stay alive for as long as the image is used.
                Stream stream = new MemoryStream(bytes);
                result = Image.FromStream(stream);
            }
            catch (Exception)
            {
                result = null;
            }
        }
        return result;
    }

    public static string NullToString(object value)
    {
        string result = string.Empty;
        // Convert.ToString turns DBNull.Value into an empty string, so DBNull also gives an empty
        // result here.
        if (value != null)
        {
            result = Convert.ToString(value);
        }
        return result;
    }

    public static byte NullToByte(object value)
    {
        byte result = 0;
        if (value != null)
        {
            result = Convert.ToByte(value);
        }
        return result;
    }

    public static double NullToDouble(object value)
    {
        double result = 0;
        if (value != null)
        {
            result = Convert.ToDouble(value);
        }
        return result;
    }

    public static Image NullToImage(object value)
    {
        Image result = null;
        if (value != null)
        {
            byte[] bytes = new byte[0];
            try
            {
                bytes = (byte[])value;
                Stream stream = new MemoryStream(bytes);
                result = Image.FromStream(stream);
            }
            catch (Exception)
            {
                result = null;
            }
        }
        return result;
    }

    public static byte[] ImageToBytes(Image image)
    {
        MemoryStream stream = new MemoryStream();
        if (image != null)
        {
            // The image is saved in its own RawFormat, so a JPEG that was loaded stays a JPEG in
            // the bytes. A null image gives null, not an empty array.
            image.Save(stream, image.RawFormat);
            return stream.ToArray();
        }
        return null;
    }
}

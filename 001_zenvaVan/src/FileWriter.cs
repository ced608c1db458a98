/*
 * Sends raw text to a printer port, device or file (the target the settings name: a port such as
 * LPT1, a device such as /dev/usb/lp0, or a file). Each character is sent as one byte, so printer
 * control codes pass unchanged. A file that does not exist is created; text is added at its end.
 */
using System.IO;
using System.Text;

internal static class FileWriter
{
    public static void WriteText(string target, string text)
    {
        using (FileStream stream = new FileStream(target, FileMode.OpenOrCreate, FileAccess.Write))
        {
            if (stream.CanSeek)
                stream.Seek(0, SeekOrigin.End);
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text ?? string.Empty);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public static void iar(string target, string text) { WriteText(target, text); }
    public static void ptw(string target, string text) { WriteText(target, text); }
    public static void sendStringToPrinter(string target, string text) { WriteText(target, text); }
}

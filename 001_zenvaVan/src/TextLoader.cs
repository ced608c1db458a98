/*
 * Printer control text for the receipt builders: DecodeCaption gives the paper-cut sequence that
 * PrinterManager and ReportGenerator send after a receipt when the cut setting asks for it
 * (ESC/POS "GS V 66 0": feed to the cutter, then cut).
 */
internal static class TextLoader
{
    public static string DecodeCaption()
    {
        return "\x1D" + "V" + "\x42" + "\x00";
    }

    /// <summary>
    /// Starts the print of the document on screen (AllocationForm after a save and on Print,
    /// InvoiceForm on its print command). What it prints and where is not in the program's files,
    /// so it throws NotSupportedException naming itself.
    /// </summary>
    public static void LaunchTarget(bool direct)
    {
        throw new System.NotSupportedException("TextLoader.LaunchTarget: the document print it starts is not in the program's files");
    }
}

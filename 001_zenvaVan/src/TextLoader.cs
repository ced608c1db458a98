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
}

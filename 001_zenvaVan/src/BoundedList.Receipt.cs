using System.Collections;

/*
 * The receipt-layout members that ReceiptPrinter calls. They are the FixedWidthWriter operations
 * under other names, carried out by a FixedWidthWriter of the list's width: LineStyle is the
 * alignment (mna left, mmq centre, mng right) and FontSize the decoration (mjp plain, mkd the
 * decorated line).
 */
internal sealed partial class BoundedList
{
    public enum LineStyle { mna, mmq, mng }
    public enum FontSize { mjp, mkd }

    private FixedWidthWriter writer;

    private FixedWidthWriter Writer { get { return writer ?? (writer = new FixedWidthWriter(first_period_size)); } }

    private static FixedWidthWriter.Alignment Align(LineStyle style)
    {
        return style == LineStyle.mmq ? FixedWidthWriter.Alignment.Center : style == LineStyle.mng ? FixedWidthWriter.Alignment.Right : FixedWidthWriter.Alignment.Left;
    }

    public void sae() { Writer.Clear(); }
    public void sae(string line, int font) { Writer.AddLine(line, font); }
    public int sae(string setting) { return Writer.ParseCode(setting); }
    public int saf(string setting) { return Writer.ParseCode(setting); }
    public string sae(int width) { return Writer.MakeSpaces(width); }
    public void sae(int lines, LineStyle style, int font) { Writer.AddSpacerLine(lines, Align(style), font); }
    public void sae(string text, LineStyle style, FontSize size, int font)
    {
        Writer.AddWrappedText(text, Align(style), size == FontSize.mkd ? FixedWidthWriter.Decoration.Bold : FixedWidthWriter.Decoration.None, font);
    }
    public string zno(string text, int width) { return Writer.AlignLeft(text, width); }
    public string saf(string text, int width) { return Writer.AlignRight(text, width); }
    public string znm() { return Writer.GetSetupSequence(); }
    public ArrayList znl() { return Writer.GetRows(); }
}

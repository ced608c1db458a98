using System.Drawing;

/*
 * The logo encoder of ReceiptPrinter: another name of PayloadEncoder (imn(number) sets the width
 * in printer dots, imn(image) gives the ESC/POS raster command).
 */
internal sealed class ImageEncoder
{
    private readonly PayloadEncoder encoder = new PayloadEncoder();

    public void imn(double width) { encoder.qnt(width); }
    public string imn(Image image) { return encoder.qnt(image); }
}

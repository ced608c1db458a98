using System.Drawing;
using System.Text;

/*
 * Turns the receipt logo into printer text: qnt(number) sets the width in printer dots that the
 * picture is scaled to (0 or less keeps its own width), qnt(image) gives the ESC/POS raster
 * command "GS v 0" with one bit per dot, dark dots set. Each character stands for one byte, as
 * FileWriter sends them.
 */
internal sealed class PayloadEncoder
{
    private int width;

    public void qnt(double width)
    {
        this.width = (int)width;
    }

    public string qnt(Image image)
    {
        if (image == null)
            return string.Empty;
        int w = width > 0 ? width : image.Width;
        int h = System.Math.Max(1, image.Height * w / System.Math.Max(1, image.Width));
        int rowBytes = (w + 7) / 8;
        StringBuilder text = new StringBuilder();
        text.Append("\x1D" + "v0" + "\x00");
        text.Append((char)(rowBytes % 256)).Append((char)(rowBytes / 256));
        text.Append((char)(h % 256)).Append((char)(h / 256));
        using (Bitmap bitmap = new Bitmap(image, w, h))
        {
            for (int y = 0; y < h; y++)
                for (int b = 0; b < rowBytes; b++)
                {
                    int value = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        int x = b * 8 + bit;
                        if (x < w && bitmap.GetPixel(x, y).GetBrightness() < 0.5f && bitmap.GetPixel(x, y).A > 127)
                            value |= 0x80 >> bit;
                    }
                    text.Append((char)value);
                }
        }
        return text.ToString();
    }
}

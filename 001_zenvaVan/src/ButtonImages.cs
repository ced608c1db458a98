/*
 * Images for the forms' buttons. The pictures themselves are not in the first commit, so each
 * member hands out a blank 16x16 image of its own.
 */
using System.Drawing;

internal static class ButtonImages
{
    static Image Blank() { return new Bitmap(16, 16); }

    public static Image GetBrowseImage() { return Blank(); }
    public static Image GetFolderImage() { return Blank(); }
    public static Image GetImportImage() { return Blank(); }
    public static Image GetInfoImage() { return Blank(); }
    public static Image GetListImage() { return Blank(); }
    public static Image GetProcessImage() { return Blank(); }
    public static Image InfoImage() { return Blank(); }
    public static Image shd() { return Blank(); }
    public static Image shp() { return Blank(); }
    public static Image sil() { return Blank(); }
    public static Image sjq() { return Blank(); }
    public static Image sko() { return Blank(); }
    public static Image sln() { return Blank(); }
    public static Image slt() { return Blank(); }
    public static Image smc() { return Blank(); }
    public static Image sml() { return Blank(); }
    public static Image smr() { return Blank(); }
    public static Image snf() { return Blank(); }
    public static Image sng() { return Blank(); }
}

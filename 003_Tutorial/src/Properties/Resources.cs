// The tutorial menu's button image. The picture itself is not in the first commit, so this is a
// blank image of the same size.
namespace Tutorial.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap Check_16x16
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}

/*
 * Makes the working copy of an upgrade or patch script: the callers give the stored script, the
 * temporary target they then read as plain text, and a key (a hidden string). How a key would
 * change the stored form is not in the code, so the script is copied as it stands: a plain script
 * works, an encoded one does not. A missing source leaves no target, which the callers check.
 */
using System.IO;

internal static class FileTransformer
{
    public static void jlc(string sourcePath, string targetPath, string key)
    {
        if (File.Exists(sourcePath))
            File.Copy(sourcePath, targetPath, true);
    }
}

/*
 * The patch updater's name for FileTransformer.jlc.
 */
internal static class FileHelper
{
    public static void tjj(string sourcePath, string targetPath, string key) { FileTransformer.jlc(sourcePath, targetPath, key); }
}

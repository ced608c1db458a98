/*
 * Where PrefixedBlockCodec reads its blocks from: a read of up to count bytes into buffer at
 * offset, giving the number read (0 at the end), as Stream.Read does. Nothing in the program
 * makes one, so only that read is declared.
 */
internal abstract class ByteSource
{
    public abstract int __nec25096de948e1f3571cf159(byte[] buffer, int offset, int count);
}

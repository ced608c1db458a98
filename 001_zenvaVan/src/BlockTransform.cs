/*
 * Base of PrefixedBlockCodec, which reads length-prefixed blocks and decodes them: part of the
 * program's machinery for hiding its own data. Shape only: the block transform luk(block, flag),
 * the length read luk(bytes, offset) and the block-size rule lul(length) are not written and throw
 * NotSupportedException.
 */
using System;

internal class BlockTransform
{
    private readonly byte[] data;
    private readonly long seed;

    public BlockTransform(byte[] data, long seed)
    {
        this.data = data;
        this.seed = seed;
    }

    protected byte[] luk(byte[] block, bool flag)
    {
        throw Hidden();
    }

    protected static int luk(byte[] bytes, int offset)
    {
        throw Hidden();
    }

    protected static int lul(int length)
    {
        throw Hidden();
    }

    private static NotSupportedException Hidden()
    {
        return new NotSupportedException("BlockTransform: decoding the program's hidden blocks is not written");
    }
}

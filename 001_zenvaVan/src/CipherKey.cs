/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */
using System;

/// <summary>A big-number key part: a sign and its magnitude bytes, or a small value (fks).</summary>
internal sealed class CipherKey
{
    private readonly int sign;
    private readonly byte[] magnitude;

    public CipherKey(int sign, byte[] magnitude)
    {
        this.sign = sign;
        this.magnitude = magnitude;
    }

    public static CipherKey fks(ulong value)
    {
        return new CipherKey(1, BitConverter.GetBytes(value));
    }
}

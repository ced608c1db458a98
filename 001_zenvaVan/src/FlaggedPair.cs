/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */

/// <summary>A flag with the key's modulus and exponent.</summary>
internal sealed class FlaggedPair
{
    private readonly bool flag;
    private readonly CipherKey first;
    private readonly CipherKey second;

    public FlaggedPair(bool flag, CipherKey first, CipherKey second)
    {
        this.flag = flag;
        this.first = first;
        this.second = second;
    }
}

/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */

internal sealed class CipherTransform
{
    private readonly bool encrypt;
    private readonly FlaggedPair key;
    private readonly bool padding;

    public CipherTransform(bool encrypt, FlaggedPair key, bool padding)
    {
        this.encrypt = encrypt;
        this.key = key;
        this.padding = padding;
    }
}

/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */

internal sealed class StreamOptions
{
    private CipherTransform transform;

    public void dlb(CipherTransform transform)
    {
        this.transform = transform;
    }
}

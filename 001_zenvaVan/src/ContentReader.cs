/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */

internal sealed class ContentReader
{
    private readonly CipherTransform transform;

    public ContentReader(CipherTransform transform)
    {
        this.transform = transform;
    }

    /// <summary>What StreamDecoder hands on to StreamOptions.dlb: the reader's transform.</summary>
    public CipherTransform __nf965868359283166244977ff()
    {
        return transform;
    }
}

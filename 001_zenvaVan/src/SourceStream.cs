/*
 * A part that StreamDecoder.DecodeStream puts together to decrypt an embedded resource (the
 * program's machinery for hiding its own resources). Shape only, holding what it is given; no
 * cipher is written: reading a DecodingStream throws NotSupportedException.
 */
using System.IO;

internal sealed class SourceStream
{
    private readonly Stream input;
    private readonly ContentReader reader;

    public SourceStream(Stream input, ContentReader reader)
    {
        this.input = input;
        this.reader = reader;
    }
}

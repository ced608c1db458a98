/*
 * The decrypting stream StreamDecoder returns for an embedded resource. Decrypting is the program's
 * machinery for hiding its own resources, so no cipher is written: Read throws
 * NotSupportedException. The stream cannot be written or sought.
 */
using System;
using System.IO;

internal sealed class DecodingStream : Stream
{
    private readonly SourceStream source;
    private readonly StreamOptions options;
    private readonly LockObject syncLock;
    private readonly bool leaveOpen;

    public DecodingStream(SourceStream source, StreamOptions options, LockObject syncLock, bool leaveOpen)
    {
        this.source = source;
        this.options = options;
        this.syncLock = syncLock;
        this.leaveOpen = leaveOpen;
    }

    public override bool CanRead { get { return true; } }
    public override bool CanSeek { get { return false; } }
    public override bool CanWrite { get { return false; } }
    public override long Length { get { throw new NotSupportedException(); } }
    public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    public override void Flush() { }

    public override int Read(byte[] buffer, int offset, int count)
    {
        throw new NotSupportedException("DecodingStream: decrypting the program's hidden resources is not written");
    }

    public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
    public override void SetLength(long value) { throw new NotSupportedException(); }
    public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
}

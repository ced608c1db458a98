/// <summary>
/// Plain holder for six header values: two signed integers, left and top, and four unsigned ones,
/// flags, length, checksum and size. Each is read and written only through its own get and set
/// pair, and nothing is checked or derived, so every value stays zero until it is set.
/// </summary>
internal sealed class RecordHeader
{
    private int left;
    private int top;
    private uint flags;
    private uint length;
    private uint checksum;
    private uint size;

    public RecordHeader() { ;}

    public int GetLeft()
    {
        return left;
    }

    public void SetLeft(int value)
    {
        left = value;
    }

    public int GetTop()
    {
        return top;
    }

    public void SetTop(int value)
    {
        top = value;
    }

    public uint GetFlags()
    {
        return flags;
    }

    public void SetFlags(uint value)
    {
        flags = value;
    }

    public uint GetLength()
    {
        return length;
    }

    public void SetLength(uint value)
    {
        length = value;
    }

    public uint GetChecksum()
    {
        return checksum;
    }

    public void SetChecksum(uint value)
    {
        checksum = value;
    }

    public uint GetSize()
    {
        return size;
    }

    public void SetSize(uint value)
    {
        size = value;
    }
}

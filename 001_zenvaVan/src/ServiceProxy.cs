/// <summary>
/// Forwards each operation to RuntimeBridge instead of running it locally. Every method packs its
/// arguments into an object array, with the instance first except in static Decode. It then calls a
/// method on the object from RuntimeBridge.nyt(), passing RuntimeBridge.nyu(), a fixed string key
/// and the array. Methods with no result use vrc, and the others use blz and cast what comes back
/// to their declared type. No method here reads or writes the three fields directly; the bridge
/// receives the instance itself.
/// </summary>
internal sealed class ServiceProxy
{
    /// <summary>
    /// None of these three fields are assigned or read by any method shown here.
    /// </summary>
    private byte[] payload;
    private byte[,] table;
    private byte[] buffer;
    public ServiceProxy()
    {
        // Running Initialize in the constructor means its bridge call completes before the caller
        // gets the instance. Initialize is public, so it can also be called again later.
        Initialize();
    }
    public void Initialize()
    {
        object[] args = new object[1];
        args[0] = this;
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "DKJHC9MJ8X", args);
    }
    private int[] TransformWords(int[] words)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = words;
        // The cast fails with InvalidCastException if blz returns anything other than an int
        // array.
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "Z?/Z29MJ8X", args);
    }
    private int[] RotateWords(int[] words)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = words;
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ")g4eG9MJ8X", args);
    }
    private int[] MixWords(int[] words)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = words;
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "?jK=s9MJ8X", args);
    }
    public object[] SplitPayload(byte[] data)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = data;
        return (object[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "a9tR49MJ8X", args);
    }
    public void StorePayload(byte[] data)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = data;
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "%KT-o9MJ8X", args);
    }
    private byte[] ExpandByte(byte value)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = value;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "RK,oP9MJ8X", args);
    }
    private string FormatIndex(int value)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = value;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "R0?/T9MJ8X", args);
    }
    private string FormatCode(int value)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = value;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "_\\u*>9MJ8X", args);
    }
    private int ParseIndex(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        // Unboxing to int throws if blz returns null or a value of another type.
        return (int)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "+;II@9MJ8X", args);
    }
    private int ParseCode(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (int)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "D(A1N9MJ8X", args);
    }
    public byte[] LoadBytes(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "bq)FZ9MJ8X", args);
    }
    private byte[] ReadBytes(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ";C+n-9MJ8X", args);
    }
    public byte[] FetchBytes(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "FZW/f9MJ8X", args);
    }
    private byte[] ConvertBytes(string text)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = text;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ",!&:g9MJ8X", args);
    }
    /// <summary>
    /// Static, so the argument array carries only the text and no instance. This lets callers use
    /// it without constructing a ServiceProxy and triggering Initialize.
    /// </summary>
    public static byte[] Decode(string text)
    {
        object[] args = new object[1];
        args[0] = text;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "PWhZ39MJ8X", args);
    }
}

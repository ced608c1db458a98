/// <summary>
/// No method here, the constructor included, does the work itself. Each one puts this instance
/// first in a new object array, followed by its own arguments in parameter order, and hands that
/// array with a fixed string identifier to RuntimeBridge.nyt(), passing RuntimeBridge.nyu() as the
/// first argument. The constructor calls Initialize first, which goes through vrc and takes no
/// result. All other methods go through blz and cast its return to their declared type, so a result
/// of another type throws InvalidCastException. No code here reads or writes keyBytes or
/// shiftTable.
/// </summary>
internal sealed class SecureProxy
{
    private byte[] keyBytes;
    private byte[,] shiftTable;

    public SecureProxy()
    {
        Initialize();
    }

    public void Initialize()
    {
        object[] args = new object[1];
        args[0] = this;
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "jK;'I9MJ8X", args);
    }

    public string EncryptString(string input, string defaultVal, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultVal;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "\\OfOh9MJ8X", args);
    }

    public string EncryptBytes(string input, byte[] defaultBytes, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultBytes;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "#=D6Z9MJ8X", args);
    }

    private string binaryRemoveSpace(string input, byte[] defaultBytes, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultBytes;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ">=)(X9MJ8X", args);
    }

    public string DecryptString(string input, string defaultVal, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultVal;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "?V=-e9MJ8X", args);
    }

    public string EncodeBytes(string input, byte[] defaultBytes, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultBytes;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "fNM$C9MJ8X", args);
    }

    private string binaryRemovePadChar(string input, byte[] defaultBytes, int length, bool is_valid_empty_val)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = defaultBytes;
        args[3] = length;
        args[4] = is_valid_empty_val;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "hH`lL9MJ8X", args);
    }

    private byte[] processBytes(byte[] input, object[] return_params)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = return_params;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ".TB/99MJ8X", args);
    }

    private object[] processBytes(byte[] input)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = input;
        return (object[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "TkR7p9MJ8X", args);
    }

    private byte[] shift_byte(byte[] input, int shift_shift)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = shift_shift;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "h%<CT9MJ8X", args);
    }

    private byte[] shift_byte(byte[] input, byte[] default_bytes)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = default_bytes;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "]+@_19MJ8X", args);
    }

    private byte[] shift_byte(byte[] input, int shift_start, int shift_end)
    {
        object[] args = new object[4];
        args[0] = this;
        args[1] = input;
        args[2] = shift_start;
        args[3] = shift_end;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "[M;P19MJ8X", args);
    }

    private int[,] sort_shiftArr(int[,] input, int left)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = left;
        return (int[,])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "Wu\"N(9MJ8X", args);
    }

    private int[,] sort_shiftArr_line(int[,] input, int left)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = left;
        return (int[,])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "Q7G^'9MJ8X", args);
    }

    private int[,] sort_shiftArr_char(int[,] input, int left)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = input;
        args[2] = left;
        return (int[,])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "$85.I9MJ8X", args);
    }

    private int[,] exchange_shiftArr(int[,] input, int[,] shift_arr, int current, int loop)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = shift_arr;
        args[3] = current;
        args[4] = loop;
        return (int[,])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "JK[c]9MJ8X", args);
    }

    private int[,] exchange_shiftArr(int[,] input, object[] return_params, int loop, int current)
    {
        object[] args = new object[5];
        args[0] = this;
        args[1] = input;
        args[2] = return_params;
        args[3] = loop;
        args[4] = current;
        return (int[,])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "n/tJ!9MJ8X", args);
    }

    private int[] FindMin(int[] shift_Arr)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = shift_Arr;
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "Tj^Jb9MJ8X", args);
    }

    private int[] FindMax(int[] shift_Arr)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = shift_Arr;
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "V.3%h9MJ8X", args);
    }

    private int[] FindMedian(int[] shift_Arr)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = shift_Arr;
        return (int[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ":h3*i9MJ8X", args);
    }

    private string byteToString(byte[] bytes)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = bytes;
        return (string)RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "f4IQH9MJ8X", args);
    }

    private byte[] StringToByte(string id)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = id;
        return (byte[])RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "U3T:&9MJ8X", args);
    }
}

/*
 * Forwards every call on an instance to RuntimeBridge. Each method packs the instance and its own
 * arguments into an object array and passes that array, with a fixed string key, to a method on
 * the object returned by RuntimeBridge.nyt(), together with RuntimeBridge.nyu(). It then casts the
 * returned object to its declared result type. None of the method bodies computes anything itself,
 * so what each returns is whatever the call for its key produces. The constructor runs Initialize
 * first, which hands the new instance over before any other method can be called on it.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Every result is cast from object, so a returned value of a different type throws
/// InvalidCastException at the call site. A null return passes through unchanged, because every
/// return type here is a reference type.
/// </summary>
internal sealed class InvocationProxy
{
    private byte[] buffer;
    private byte[,] table;

    public InvocationProxy()
    {
        // Runs during construction so the bridge receives the instance before any encode, decode
        // or grid method is reached. Initialize is public, so calling it again repeats the same
        // hand-off.
        this.Initialize();
    }

    public void Initialize()
    {
        // Unlike the other methods, this one calls vrc and discards any result, and its array
        // carries only the instance.
        object[] objArray1 = new object[] { this };
        RuntimeBridge.nyt().vrc(RuntimeBridge.nyu(), "-=]S>9MJ8X", objArray1);
    }

    public string EncodeText(string shipCode, string base64Str, int ctn_type, bool b_export)
    {
        // The array is positional: the instance is always at index 0 and the parameters follow in
        // declared order, with ctn_type and b_export boxed. Reordering parameters here changes
        // what sits at each index on the receiving side.
        object[] objArray1 = new object[] { this, shipCode, base64Str, ctn_type, b_export };
        // Each method has its own key, and the key alone selects the call, so keys must be copied
        // exactly when methods are edited or added.
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "l\"*CY9MJ8X", objArray1);
    }

    public string EncodeBytes(string shipCode, byte[] buffer, int ctn_type, bool b_export)
    {
        object[] objArray1 = new object[] { this, shipCode, buffer, ctn_type, b_export };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "IX+IW9MJ8X", objArray1);
    }

    private string DecodeBytes(string shipCode, byte[] buffer, int ctn_type, bool b_export)
    {
        object[] objArray1 = new object[] { this, shipCode, buffer, ctn_type, b_export };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "PC,no9MJ8X", objArray1);
    }

    public string DecodeText(string shipCode, string base64Str, int ctn_type, bool b_export)
    {
        object[] objArray1 = new object[] { this, shipCode, base64Str, ctn_type, b_export };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "^LTl.9MJ8X", objArray1);
    }

    public string EncryptBytes(string shipCode, byte[] buffer, int ctn_type, bool b_export)
    {
        object[] objArray1 = new object[] { this, shipCode, buffer, ctn_type, b_export };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "X`m</9MJ8X", objArray1);
    }

    private string DecryptBytes(string shipCode, byte[] buffer, int ctn_type, bool b_export)
    {
        object[] objArray1 = new object[] { this, shipCode, buffer, ctn_type, b_export };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "1^ZcH9MJ8X", objArray1);
    }

    private byte[] MergeBlocks(byte[] srcByte, object[] blockMergeArray)
    {
        object[] objArray1 = new object[] { this, srcByte, blockMergeArray };
        return (byte[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "P6+9J9MJ8X", objArray1);
    }

    private object[] SplitBlocks(byte[] scrData)
    {
        object[] objArray1 = new object[] { this, scrData };
        // The result is an untyped object[], so each element must be cast by whoever reads it.
        // Both MergeBlocks and ApplyBlocksToGrid accept an object[] in the same way.
        return (object[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "&0FG99MJ8X", objArray1);
    }

    private byte[] TakeBytes(byte[] scrData, int length)
    {
        object[] objArray1 = new object[] { this, scrData, length };
        return (byte[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "QP;t`9MJ8X", objArray1);
    }

    private byte[] ConcatBytes(byte[] src1, byte[] src2)
    {
        object[] objArray1 = new object[] { this, src1, src2 };
        return (byte[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "F\"0^R9MJ8X", objArray1);
    }

    private byte[] SliceBytes(byte[] scrData, int offset, int length)
    {
        object[] objArray1 = new object[] { this, scrData, offset, length };
        return (byte[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), ";(P729MJ8X", objArray1);
    }

    private int[,] TransformGridA(int[,] src1_array, int bayValue)
    {
        object[] objArray1 = new object[] { this, src1_array, bayValue };
        // The three grid transforms share one signature and forward src1_array and bayValue
        // unchanged; only the key decides which transform runs.
        return (int[,]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "Ub>839MJ8X", objArray1);
    }

    private int[,] TransformGridB(int[,] src1_array, int bayValue)
    {
        object[] objArray1 = new object[] { this, src1_array, bayValue };
        return (int[,]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "ocZk!9MJ8X", objArray1);
    }

    private int[,] TransformGridC(int[,] src1_array, int bayValue)
    {
        object[] objArray1 = new object[] { this, src1_array, bayValue };
        return (int[,]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "q'AR)9MJ8X", objArray1);
    }

    private int[,] MergeGrids(int[,] src1_array, int[,] src2_array, int UnDisplayMin, int UnDisplayMax)
    {
        object[] objArray1 = new object[] { this, src1_array, src2_array, UnDisplayMin, UnDisplayMax };
        // UnDisplayMin and UnDisplayMax are forwarded as separate ints in that order. Nothing here
        // checks that the minimum is at most the maximum.
        return (int[,]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "!B<VC9MJ8X", objArray1);
    }

    private int[,] ApplyBlocksToGrid(int[,] src1_array, object[] rt_array, int UnDisplayMin, int UnDisplayMax)
    {
        object[] objArray1 = new object[] { this, src1_array, rt_array, UnDisplayMin, UnDisplayMax };
        return (int[,]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "/36<p9MJ8X", objArray1);
    }

    private int[] TransformValuesA(int[] scrData)
    {
        object[] objArray1 = new object[] { this, scrData };
        return (int[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "*]utd9MJ8X", objArray1);
    }

    private int[] TransformValuesB(int[] scrData)
    {
        object[] objArray1 = new object[] { this, scrData };
        return (int[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "PWq]39MJ8X", objArray1);
    }

    private int[] TransformValuesC(int[] scrData)
    {
        object[] objArray1 = new object[] { this, scrData };
        return (int[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "[Q[5T9MJ8X", objArray1);
    }

    private string BytesToHex(byte[] data)
    {
        object[] objArray1 = new object[] { this, data };
        return (string) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "1b_Hn9MJ8X", objArray1);
    }

    private byte[] HexToBytes(string hex)
    {
        object[] objArray1 = new object[] { this, hex };
        return (byte[]) RuntimeBridge.nyt().blz(RuntimeBridge.nyu(), "\\hclM9MJ8X", objArray1);
    }
}

/*
 * Exposes text and byte encoding and decoding, but no member computes anything itself. Each one
 * boxes its arguments into a fresh object array and hands it to
 * RuntimeBridge.AcquireSession().Invoke or InvokeVoid, together with a fixed identifier string and
 * the embedded resource stream, then casts the returned object to its declared type. Instance
 * members put this first in the array, so the invoked code receives the instance; the static
 * ComputeIndex does not. The constructor runs Initialize, so that call always comes before any
 * other instance call on the same object.
 */
using System;
/// <summary>
/// 文本编码与解码辅助
/// </summary>
internal sealed class CipherHelper
{
    private byte[] m_Data;
    private byte[,] m_DataMatrix;
    /// <summary>
    /// 
    /// </summary>
    public CipherHelper()
    {
        // Runs the Initialize call path at construction; because Initialize is public, callers can
        // run it again later on the same instance.
        Initialize();
    }
    /// <summary>
    /// 随机数生成器
    /// </summary>
    private static readonly Random m_Random = new Random();
    private static readonly object m_Lock = new object();
    /// <summary>
    /// Static, so the array holds only amin then amax, with no instance in front. The result is
    /// unboxed to int: a null result throws NullReferenceException and a boxed value of another
    /// type throws InvalidCastException.
    /// </summary>
    public static int ComputeIndex(int amin, int amax)
    {
        // A new argument array is built on every call, so concurrent calls never share argument
        // storage.
        object[] bmParameters = new object[]{
        amin,
        amax        };
        return ((int)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"77b801d436d8440688b00792",bmParameters)));
    }
    /// <summary>
    /// Uses InvokeVoid because no value comes back; the only argument is the instance itself.
    /// </summary>
    public void Initialize()
    {
        object[] bmParameters = new object[]{
        this        };
        RuntimeBridge.AcquireSession().InvokeVoid(RuntimeBridge.GetResourceStream(),"IbmXh9MJ8X",bmParameters);
    }
    /// <summary>
    /// The invoked code receives arguments by position (this, source, cipher type, length, flag),
    /// so changing this signature must keep that order. The string cast lets a null result reach
    /// the caller as null, while a non-string result throws InvalidCastException.
    /// </summary>
    public string EncodeText(String asource, string aCipherType, int alength, bool aurlEncode)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        aCipherType,
        alength,
        aurlEncode        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"9d3ef19804ef46f48c821a39",bmParameters)));
    }
    /// <summary>
    /// Same layout as EncodeText except that the third slot carries a byte array, and it uses a
    /// different identifier, so the two methods reach separate invoked code.
    /// </summary>
    public string EncodeBytes(String asource, byte[] abasecodeArray, int alength, bool aurlEncode)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        abasecodeArray,
        alength,
        aurlEncode        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"a5861f9744a34498b78a05c30f514a95",bmParameters)));
    }
    /// <summary>
    /// The parameter list matches FormatBlock and ParseBlock exactly. Only the identifier string
    /// decides which code runs, so swapping identifiers between these three methods would change
    /// their behavior without any compile error.
    /// </summary>
    private string DecodeBytes(String asource, byte[] aCodeBase, int aLength, bool aAuthDod)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        aCodeBase,
        aLength,
        aAuthDod        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"ca2883d567bf42b580bb251d",bmParameters)));
    }
    public string DecodeText(String asource, string aCipherType, int aLength, bool aAuthDod)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        aCipherType,
        aLength,
        aAuthDod        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"86c3ea6b61c647c897ec1a53",bmParameters)));
    }
    public string FormatBlock(String asource, byte[] aCodeBase, int aLength, bool aAuthDod)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        aCodeBase,
        aLength,
        aAuthDod        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"87146f64474f46b5bae7edbc",bmParameters)));
    }
    private string ParseBlock(String asource, byte[] aCodeBase, int aLength, bool aAuthDod)
    {
        object[] bmParameters = new object[]{
        this,
        asource,
        aCodeBase,
        aLength,
        aAuthDod        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"5d51cf9501c7457181d7133b",bmParameters)));
    }
    /// <summary>
    /// The second argument is an object array, the same type GetLocations returns, so one call's
    /// output fits this call's input.
    /// </summary>
    private byte[] ApplyLocations(byte[] aarray, object[] aLocations)
    {
        object[] bmParameters = new object[]{
        this,
        aarray,
        aLocations        };
        return ((byte[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"009395cc41c642db9086832e",bmParameters)));
    }
    private object[] GetLocations(byte[] aMixArray)
    {
        object[] bmParameters = new object[]{
        this,
        aMixArray        };
        return ((object[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"6b7ff1f359f142eab8d710c8",bmParameters)));
    }
    /// <summary>
    /// This overload and the three-argument one below are told apart only by argument count at
    /// compile time; each forwards under its own identifier.
    /// </summary>
    private byte[] TransformBytes(byte[] aarray, int atype)
    {
        object[] bmParameters = new object[]{
        this,
        aarray,
        atype        };
        return ((byte[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"f4ca9e3f195944e9bede92c2",bmParameters)));
    }
    private byte[] MixBytes(byte[] aMixArray, byte[] aBase)
    {
        object[] bmParameters = new object[]{
        this,
        aMixArray,
        aBase        };
        return ((byte[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"2b08f02d98c249a5acdf298b",bmParameters)));
    }
    private byte[] TransformBytes(byte[] aarray, int atype, int aDeod)
    {
        object[] bmParameters = new object[]{
        this,
        aarray,
        atype,
        aDeod        };
        return ((byte[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"3fe29f887f964c0ba74c5cd9",bmParameters)));
    }
    /// <summary>
    /// The int[,] cast throws InvalidCastException if the invoked code returns an array of another
    /// rank or element type, for example int[] or byte[,]; the same holds for ExpandMatrix,
    /// ReduceMatrix and both CombineMatrix overloads.
    /// </summary>
    private int[,] ShiftMatrix(int[,] aOriginalpxCodeBase, int aDeodd)
    {
        object[] bmParameters = new object[]{
        this,
        aOriginalpxCodeBase,
        aDeodd        };
        return ((int[,])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"0a602d85e03d45aba88481f0",bmParameters)));
    }
    private int[,] ExpandMatrix(int[,] aDataSecond, int aDeod)
    {
        object[] bmParameters = new object[]{
        this,
        aDataSecond,
        aDeod        };
        return ((int[,])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"89f119d161c24982a64934b4",bmParameters)));
    }
    private int[,] ReduceMatrix(int[,] aOriginalpxCodeBase, int aDeodd)
    {
        object[] bmParameters = new object[]{
        this,
        aOriginalpxCodeBase,
        aDeodd        };
        return ((int[,])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"6d26c7db98814733b553124c",bmParameters)));
    }
    /// <summary>
    /// The static type of the second argument picks the overload at compile time: int[,] reaches
    /// this identifier and object[] reaches the next one.
    /// </summary>
    private int[,] CombineMatrix(int[,] aOriginalpxCodeBase, int[,] bSecondpxCodeBase, int secondLocation, int adeod)
    {
        object[] bmParameters = new object[]{
        this,
        aOriginalpxCodeBase,
        bSecondpxCodeBase,
        secondLocation,
        adeod        };
        return ((int[,])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"a05180fcabb14f76acbf1edb",bmParameters)));
    }
    private int[,] CombineMatrix(int[,] aOriginalpxCodeBase, object[] bSecondpxCodeBase, int secondLocation, int adeod)
    {
        object[] bmParameters = new object[]{
        this,
        aOriginalpxCodeBase,
        bSecondpxCodeBase,
        secondLocation,
        adeod        };
        return ((int[,])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"8e2265750d6f414ca28671fd",bmParameters)));
    }
    /// <summary>
    /// ShiftArray, ExpandArray and ReduceArray all take and return int[], each under its own
    /// identifier.
    /// </summary>
    private int[] ShiftArray(int[] aDecodeLocationArray)
    {
        object[] bmParameters = new object[]{
        this,
        aDecodeLocationArray        };
        return ((int[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"682df9dc49cd4c6c9f47c355",bmParameters)));
    }
    private int[] ExpandArray(int[] aDecodeLocationArray)
    {
        object[] bmParameters = new object[]{
        this,
        aDecodeLocationArray        };
        return ((int[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"69440160d8db4e63b621a36b",bmParameters)));
    }
    private int[] ReduceArray(int[] aDecodeLocationArray)
    {
        object[] bmParameters = new object[]{
        this,
        aDecodeLocationArray        };
        return ((int[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"67984cbcccd7441ead003725",bmParameters)));
    }
    /// <summary>
    /// Forms a pair with TextToBytes, one going from bytes to string and the other from string to
    /// bytes, each under a separate identifier.
    /// </summary>
    private string BytesToText(byte[] ap0CodeDup)
    {
        object[] bmParameters = new object[]{
        this,
        ap0CodeDup        };
        return ((string)(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"c0fd6ef082ee4009b1055698",bmParameters)));
    }
    private byte[] TextToBytes(String asource)
    {
        object[] bmParameters = new object[]{
        this,
        asource        };
        return ((byte[])(RuntimeBridge.AcquireSession().Invoke(RuntimeBridge.GetResourceStream(),"4e16fb4cf9b943b5ab17b7fb",bmParameters)));
    }
}

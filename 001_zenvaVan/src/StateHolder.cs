using System.Windows.Forms;
using Npgsql;
using DevExpress.Utils;

/// <summary>
/// Plain holder for a byte flag, an int count and a ProgressBase item. The accessors store and
/// return values as given, with no checks, so a null item or a zero count passes through unchanged.
/// </summary>
sealed internal class StateHolder
{
    private byte     mData8; //!< mData8
    private int      mData32; //!< mData32
    private ProgressBase mObj; //!< mObj
    public StateHolder() { }

    /// <summary>
    /// mData8
    /// </summary>
    /// <returns></returns>
    public byte                 GetFlag() { return mData8; }

    /// <summary>
    /// mData8
    /// </summary>
    /// <param name="value"></param>
    public void SetFlag(byte value) { mData8 = value; }

    /// <summary>
    /// mData32
    /// </summary>
    /// <returns></returns>
    public int               GetCount() { return mData32; }

    /// <summary>
    /// mData32
    /// </summary>
    /// <param name="value"></param>
    public void SetCount(int value) { mData32 = value; }

    /// <summary>
    /// mObj
    /// </summary>
    /// <returns></returns>
    public ProgressBase               GetItem() { return mObj; }

    /// <summary>
    /// mObj
    /// </summary>
    /// <param name="value"></param>
    public void SetItem(ProgressBase value) { mObj = value; }

}

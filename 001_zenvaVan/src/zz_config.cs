/*
 * Holds numbers behind the IState base, each class passing a kind code to the base constructor.
 * UInt32Value.Assign switches on that code from crl() to choose the cast, so Int32Value's 1 and
 * UInt32Value's 3 must match their cases there. TaggedId and Handle are small identifier structs.
 */
using System;

internal sealed partial class Int32Value : IState
{
    private int value;

    public Int32Value()
        : base(1)
    {
    }

    /// <summary>
    /// Chaining through this() gives this overload kind code 1 as well.
    /// </summary>
    public Int32Value(int value)
        : this()
    {
        this.value = value;
    }
}

internal sealed class UInt32Value : IState
{
    private uint value;

    public UInt32Value()
        : base(3)
    {
    }

    public uint Value()
    {
        return this.value;
    }

    public void Value(uint value)
    {
        this.value = value;
    }

    public override object BoxedValue
    {
        get
        {
            return this.Value();
        }
        set
        {
            // Casts here run unchecked by default, so out-of-range values wrap: an int of -1
            // stores 4294967295, a long of 4294967296 stores 0, and 3.9 truncates to 3.
            if (value is short)
            {
                this.Value((uint)((short)value));
                return;
            }
            if (value is int)
            {
                this.Value((uint)((int)value));
                return;
            }
            if (value is long)
            {
                this.Value((uint)((long)value));
                return;
            }
            if (value is ulong)
            {
                this.Value((uint)((ulong)value));
                return;
            }
            if (value is float)
            {
                this.Value((uint)((float)value));
                return;
            }
            if (value is double)
            {
                this.Value((uint)((double)value));
                return;
            }
            // Other types go through Convert.ToUInt32, which rounds half to even (2.5m gives 2),
            // throws OverflowException for negatives, and turns null into 0.
            this.Value(System.Convert.ToUInt32(value));
        }
    }

    public override IState Clone()
    {
        UInt32Value jd = new UInt32Value();
        jd.Value(this.value);
        jd.crl(this.yvt());
        return jd;
    }

    public override IState Assign(IState value)
    {
        // The yvt() value is copied first, so it stays applied even when an unknown kind throws
        // below.
        this.crl(value.yvt());
        switch (value.crl())
        {
            case 15:
                this.Value((uint)System.Convert.ToByte(((ByteValue)value).ajt()));
                break;
            case 12:
                this.Value((uint)((WordValue)value).hrt());
                break;
            case 26:
                this.Value((uint)((DoubleValue)value).pfb());
                break;
            case 1:
                this.Value((uint)((Int32Value)value).sab());
                break;
            case 17:
                this.Value((uint)((SingleValue)value).lew());
                break;
            case 16:
                this.Value((uint)((UInt64Value)value).acc());
                break;
            case 3:
                this.Value(((UInt32Value)value).Value());
                break;
            case 13:
                this.Value((uint)((Int64Value)value).ley());
                break;
            case 14:
                this.Value((uint)((Int8Value)value).psa());
                break;
            case 19:
                this.Value(System.Convert.ToUInt32((object)((ObjectValue)value).vuw()));
                break;
            case 7:
                // Unlike the casts, Convert throws OverflowException outside the range 0 to
                // uint.MaxValue.
                this.Value(System.Convert.ToUInt32(((DecimalValue)value).ata()));
                break;
            case 0:
                // Casting IntPtr to int throws OverflowException in a 64-bit process when the
                // address exceeds 32 bits.
                this.Value((uint)(int)(System.IntPtr)((PointerCell)value).Pointer());
                break;
            case 20:
                this.Value((uint)(System.UIntPtr)((UIntPtrValue)(object)value).GetValue());
                break;
            case 22:
                this.Value((uint)((CharValue)value).sxh());
                break;
            case 8:
                this.Value((uint)((DateValue)value).dgl());
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
}

/// <summary>
/// Equality, hash and text use the index only: TaggedId(5, 1) == TaggedId(5, 2) is true, so a
/// dictionary keeps just the first of two such keys.
/// </summary>
internal struct TaggedId
{
    private int index;
    private readonly byte value;

    /// <summary>
    /// this() zeroes every field, which a struct needs before it can call an instance method such
    /// as Id(int).
    /// </summary>
    public TaggedId(int index, byte value)
        : this()
    {
        this.Id(index);
        this.value = value;
    }

    [Reviewed]
    public int Id()
    {
        return this.index;
    }

    /// <summary>
    /// Because this is a struct, calling it on a copy read from a list or property leaves the
    /// stored id unchanged.
    /// </summary>
    public void Id(int value)
    {
        this.index = value;
    }

    [Reviewed]
    public byte Tag()
    {
        return this.value;
    }

    public override bool Equals(object obj)
    {
        if (!(obj is TaggedId))
        {
            return false;
        }
        return this.HasSameId(((TaggedId)obj));
    }

    public bool HasSameId(TaggedId pErr)
    {
        return (pErr.Id() == this.Id());
    }

    public static bool operator ==(TaggedId lhs, TaggedId rhs)
    {
        return lhs.HasSameId(rhs);
    }

    public static bool operator !=(TaggedId lhs, TaggedId rhs)
    {
        return !(lhs == rhs);
    }

    public override int GetHashCode()
    {
        return this.Id().GetHashCode();
    }

    public override string ToString()
    {
        return this.Id().ToString();
    }
}

[Reviewed]
internal struct Handle
{
    public readonly int Value;

    public Handle(int value)
    {
        Value = value;
    }
}

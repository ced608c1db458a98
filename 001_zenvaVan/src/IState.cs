/*
 * Root of the value holders that carry a kind code (crl(), fixed by the constructor) and one state
 * number (yvt(), set through crl(int)). Derived holders are copied, assigned and boxed under two
 * sets of names; each name of a pair stands for the other unless a holder overrides it.
 * The typed holders below are the cast targets of the kind-code switches in PointerCell.cs and
 * zz_config.cs; the number each passes to the base is the code those switches give it.
 */
using System;

internal abstract class IState
{
    private readonly int kind;
    private int state;

    protected IState(int kind)
    {
        this.kind = kind;
    }

    public int crl() { return kind; }
    public void crl(int value) { state = value; }
    public int yvt() { return state; }

    public virtual IState Clone() { return __nec59d7736842d5807f689ffd(); }
    /// <summary>A copy of this holder with the same value and state.</summary>
    public virtual IState __nec59d7736842d5807f689ffd() { return (IState)MemberwiseClone(); }

    public virtual IState Assign(IState source) { return __nfc653cb15d6422ceaad57ac9(source); }
    public virtual IState __nfc653cb15d6422ceaad57ac9(IState source) { throw new NotSupportedException(); }

    public virtual object BoxedValue
    {
        get { return __nfc653cb15d6422ceaad57ac9(); }
        set { __nfc653cb15d6422ceaad57ac9(value); }
    }
    public virtual object __nfc653cb15d6422ceaad57ac9() { throw new NotSupportedException(); }
    public virtual void __nfc653cb15d6422ceaad57ac9(object value) { throw new NotSupportedException(); }
}

/// <summary>A holder of one value of type T, read and written boxed.</summary>
internal abstract class StateSlot<T> : IState
{
    protected T stored;

    protected StateSlot(int kind) : base(kind) { }

    public override object BoxedValue
    {
        get { return stored; }
        set { stored = (T)value; }
    }
}

internal sealed class DecimalValue : StateSlot<decimal> { public DecimalValue() : base(7) { } public decimal ata() { return stored; } }
internal sealed class DateValue : StateSlot<long> { public DateValue() : base(8) { } public long dgl() { return stored; } }
internal sealed class WordValue : StateSlot<ushort> { public WordValue() : base(12) { } public ushort hrt() { return stored; } }
internal sealed class Int64Value : StateSlot<long> { public Int64Value() : base(13) { } public long ley() { return stored; } }
internal sealed class Int8Value : StateSlot<sbyte> { public Int8Value() : base(14) { } public sbyte psa() { return stored; } }
internal sealed class ByteValue : StateSlot<byte> { public ByteValue() : base(15) { } public byte ajt() { return stored; } }
internal sealed class UInt64Value : StateSlot<ulong> { public UInt64Value() : base(16) { } public ulong acc() { return stored; } }
internal sealed class SingleValue : StateSlot<float> { public SingleValue() : base(17) { } public float lew() { return stored; } }
internal sealed class ObjectValue : StateSlot<object> { public ObjectValue() : base(19) { } public object vuw() { return stored; } }
internal sealed class sv : StateSlot<short> { public sv() : base(21) { } public short zof() { return stored; } }
internal sealed class CharValue : StateSlot<char> { public CharValue() : base(22) { } public char sxh() { return stored; } }
internal sealed class DoubleValue : StateSlot<double> { public DoubleValue() : base(26) { } public double pfb() { return stored; } }

/*
 * Root of the second family of value holders: each has a type code and one tag number that copies
 * carry along (named GetTag/SetTag, FileLine and mua by the derived classes). Assigning and
 * copying are one operation under two names. The typed holders below are the cast targets of
 * UIntPtrValue.AssignFrom (LicenseForm.cs); the code each passes is the one its case there names.
 */
using System;

internal abstract class DataValue
{
    private int tag;

    public int GetTag() { return tag; }
    public void SetTag(int value) { tag = value; }
    public int FileLine() { return tag; }
    public void FileLine(int value) { tag = value; }
    public int mua() { return tag; }
    public void mua(int value) { tag = value; }

    public abstract int TypeCode { get; }
    public virtual int Kind() { return TypeCode; }
    public virtual int Version() { return TypeCode; }

    public virtual object Value { get; set; }

    public abstract DataValue Clone();
    public abstract DataValue AssignFrom(DataValue source);
    public virtual DataValue CopyFrom(DataValue source) { return AssignFrom(source); }
}

/// <summary>A holder of one value of type T; it takes the value of a holder of its own code only.</summary>
internal abstract class DataSlot<T> : DataValue
{
    private readonly int code;
    private T stored;

    protected DataSlot(int code) { this.code = code; }

    public T GetValue() { return stored; }
    public override int TypeCode { get { return code; } }
    public override object Value
    {
        get { return stored; }
        set { stored = (T)value; }
    }
    public override DataValue Clone() { return (DataValue)MemberwiseClone(); }
    public override DataValue AssignFrom(DataValue source)
    {
        SetTag(source.GetTag());
        if (source.TypeCode != code) throw new ArgumentOutOfRangeException();
        stored = ((DataSlot<T>)source).stored;
        return this;
    }
}

internal sealed class UInt64Slot : DataSlot<ulong> { public UInt64Slot() : base(2) { } }
internal sealed class UnsignedValue : DataSlot<uint> { public UnsignedValue() : base(3) { } }
internal sealed class NativeSizeSlot : DataSlot<nint> { public NativeSizeSlot() : base(6) { } }
internal sealed class UInt64Holder : DataSlot<ulong> { public UInt64Holder() : base(13) { } }
internal sealed class UInt32Cell : DataSlot<uint> { public UInt32Cell() : base(14) { } }
internal sealed class NativeUIntCell : DataSlot<nuint> { public NativeUIntCell() : base(18) { } }
internal sealed class UInt64Store : DataSlot<ulong> { public UInt64Store() : base(19) { } }
internal sealed class UInt32Slot : DataSlot<uint> { public UInt32Slot() : base(20) { } }
internal sealed class UInt64Cell : DataSlot<ulong> { public UInt64Cell() : base(21) { } }
internal sealed class ObjectNumber : DataSlot<object> { public ObjectNumber() : base(23) { } }

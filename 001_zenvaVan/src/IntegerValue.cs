/*
 * Base of the DataValue holders whose type code is Version() and whose copy is
 * __nbcec992784c681224abec5b3() (FieldReference).
 */
internal abstract class IntegerValue : DataValue
{
    public abstract override int Version();
    public override int TypeCode { get { return Version(); } }
    public abstract override DataValue CopyFrom(DataValue source);
    public override DataValue AssignFrom(DataValue source) { return CopyFrom(source); }
    public abstract DataValue __nbcec992784c681224abec5b3();
    public override DataValue Clone() { return __nbcec992784c681224abec5b3(); }
}

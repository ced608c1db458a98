/*
 * Base of the DataValue holders that point at a value stored elsewhere (ArrayElementRef): the
 * value is read and written through Value() and Value(object), the type code is Kind().
 */
internal abstract class TargetData : DataValue
{
    private bool useCasting;

    public bool GetUseCasting() { return useCasting; }
    public void SetUseCasting(bool value) { useCasting = value; }

    public abstract new object Value();
    public abstract new void Value(object value);
    public abstract override int Kind();
    public override int TypeCode { get { return Kind(); } }
    public abstract override DataValue CopyFrom(DataValue source);
    public override DataValue AssignFrom(DataValue source) { return CopyFrom(source); }
    public abstract bool IsSameAs(TargetData other);
}

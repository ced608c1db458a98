/*
 * Base of the IState holders that keep an object payload (PayloadState, FieldValueNode).
 */
internal abstract class StateBase : IState
{
    protected StateBase(int kind) : base(kind) { }
}

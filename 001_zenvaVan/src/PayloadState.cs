/*
 * Wraps one IState payload in a StateBase built with 2. The override copies another such object's
 * payload, and Clone makes a new object holding the same payload reference.
 */
using System;

internal sealed class PayloadState : StateBase
{
    private IState payload;

    public PayloadState()
        : base(2)
    {
    }

    public IState GetPayload()
    {
        return this.payload;
    }

    public void SetPayload(IState value)
    {
        this.payload = value;
    }

    public override IState __nfc653cb15d6422ceaad57ac9(IState value)
    {
        // This runs before the check, so a value whose crl() is not 2 still updates this object
        // before the exception is thrown.
        this.crl(value.yvt());
        if (value.crl() == 2)
        {
            this.SetPayload(((PayloadState)value).GetPayload());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override IState Clone()
    {
        PayloadState copy;
        copy = new PayloadState();
        copy.SetPayload(this.GetPayload());
        copy.crl(this.yvt());
        return copy;
    }
}

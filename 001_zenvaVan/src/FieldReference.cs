/*
 * Pairs any object with a reflection FieldInfo as an IntegerValue kind whose Version is 22.
 * CopyFrom takes both values from another instance of that kind, and __nbcec992784c681224abec5b3
 * builds a new instance that holds the same object and FieldInfo references, not duplicates of
 * them.
 */
using System;

internal sealed class FieldReference : IntegerValue
{
    private Object key;

    private System.Reflection.FieldInfo attribField;

    /// <summary>
    /// constructor
    /// </summary>
    public FieldReference() { ;}

    public Object GetValue()
    {
        return key;
    }

    public void SetValue(Object newKey)
    {
        key = newKey;
    }

    public System.Reflection.FieldInfo GetField()
    {
        return attribField;
    }

    public void SetField(System.Reflection.FieldInfo fieldInfo)
    {
        attribField = fieldInfo;
    }

    public override int Version()
    {
        return 22;
    }

    public override DataValue CopyFrom(DataValue obj)
    {
        mua(obj.mua());
        int hash = obj.Version();
        // Only a source reporting Version 22 can be cast to FieldReference below; any other kind
        // throws ArgumentOutOfRangeException, but mua has already been applied from it by then.
        if (hash == 22)
        {
            this.SetValue(((FieldReference)obj).GetValue());
            this.SetField(((FieldReference)obj).GetField());
        }
        else
            throw new ArgumentOutOfRangeException();
        return this;
    }

    public override DataValue __nbcec992784c681224abec5b3()
    {
        FieldReference returnMe = new FieldReference();
        returnMe.SetValue(this.key);
        returnMe.SetField(this.attribField);
        returnMe.mua(this.mua());
        return returnMe;
    }

}//eof class

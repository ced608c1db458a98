/*
 * Holds one native-sized integer that can be read or written directly, as a boxed object, or
 * copied from another IState. The copy reads the source's kind code from crl(), casts the source
 * to the class that code selects, and converts that class's value to nint.
 */
using System;

internal sealed class PointerCell : IState
{
    private nint pointer;

    /// <summary>
    /// Passes kind code 0 to the base; the copy switch below treats code 0 as another PointerCell.
    /// </summary>
    public PointerCell() : base(0)
    {
    }

    public nint Pointer()
    {
        return this.pointer;
    }

    public void Pointer(nint value)
    {
        this.pointer = value;
    }

    public override IState Clone()
    {
        // The clone gets both the pointer and the yvt() state, so it matches the original in every
        // field this class touches.
        PointerCell cell = new PointerCell();
        cell.Pointer(this.pointer);
        cell.crl(this.yvt());
        return cell;
    }

    public override object __nfc653cb15d6422ceaad57ac9()
    {
        return this.Pointer();
    }

    /// <summary>
    /// The unboxing cast needs a boxed nint (IntPtr); any other boxed type throws
    /// InvalidCastException.
    /// </summary>
    public override void __nfc653cb15d6422ceaad57ac9(object value)
    {
        this.Pointer((nint)value);
    }

    /// <summary>
    /// Copies the source's yvt() state before the switch, so it is already changed if the switch
    /// then throws. The source must really be the class its code names, or the cast throws
    /// InvalidCastException; for example code 13 with an Int64Value whose ley() is 5 sets the
    /// pointer to 5.
    /// </summary>
    public override IState __nfc653cb15d6422ceaad57ac9(IState source)
    {
        base.crl(source.yvt());
        switch (source.crl())
        {
            case 0:
                this.Pointer(((PointerCell)source).Pointer());
                break;
            case 1:
                this.Pointer(((Int32Value)source).sab());
                break;
            case 3:
                this.Pointer((IntPtr)(long)((UInt32Value)source).Value());
                break;
            case 7:
                this.Pointer((nint)((DecimalValue)source).ata());
                break;
            case 8:
                this.Pointer((IntPtr)(long)((DateValue)source).dgl());
                break;
            case 12:
                this.Pointer((IntPtr)(int)((WordValue)source).hrt());
                break;
            case 13:
                this.Pointer((IntPtr)((Int64Value)source).ley());
                break;
            case 14:
                this.Pointer((IntPtr)(long)((Int8Value)source).psa());
                break;
            case 16:
                this.Pointer((IntPtr)(long)((UInt64Value)source).acc());
                break;
            case 17:
                this.Pointer((IntPtr)(int)((SingleValue)source).lew());
                break;
            case 19:
                // Convert.ToInt64 throws if the stored object cannot be turned into a long.
                this.Pointer(new IntPtr(Convert.ToInt64(((ObjectValue)source).vuw())));
                break;
            case 21:
                sv cell = (sv)source;
                this.Pointer(cell.zof());
                break;
            case 22:
                this.Pointer((IntPtr)(long)((CharValue)source).sxh());
                break;
            case 26:
                this.Pointer((IntPtr)(int)((DoubleValue)source).pfb());
                break;
            // Codes with no case, such as 2, throw.
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}

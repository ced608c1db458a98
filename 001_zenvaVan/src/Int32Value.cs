/*
 * The rest of Int32Value (zz_config.cs): its stored number, read by the kind-code switches.
 */
internal sealed partial class Int32Value
{
    public int sab() { return this.value; }
}

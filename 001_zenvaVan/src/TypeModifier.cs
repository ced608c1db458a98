/// <summary>
/// A mutable value type that pairs two public int fields, First and Second.
/// </summary>
internal struct TypeModifier
{
    public int First;

    public int Second;
}

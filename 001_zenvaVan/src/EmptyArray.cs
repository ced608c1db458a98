/// <summary>
/// Shares one zero-length array per element type T, made once for each T.
/// </summary>
internal static class EmptyArray<T>
{
    public static readonly T[] Empty = new T[0];

}

/// <summary>
/// A sealed class with no members, so it holds no state and has no behaviour.
/// </summary>
internal sealed class ItemRegistry
{
}

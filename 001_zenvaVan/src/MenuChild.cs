/// <summary>
/// The element type of a MenuNode's child array; the visible code neither constructs it nor calls
/// a member on it.
/// </summary>
sealed class MenuChild
{
}

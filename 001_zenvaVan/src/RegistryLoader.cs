/// <summary>
/// Held in a field by the forms that use it; the visible code only constructs it and calls no
/// member on it (any use lies in bodies hidden behind the dispatcher).
/// </summary>
internal sealed class RegistryLoader
{
}

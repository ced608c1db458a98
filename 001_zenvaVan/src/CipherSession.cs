/// <summary>
/// The type of a field of MainForm; the visible code neither constructs it nor calls a member on
/// it (any use lies in bodies hidden behind the dispatcher).
/// </summary>
internal sealed class CipherSession
{
}

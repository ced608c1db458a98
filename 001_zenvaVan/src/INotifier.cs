/// <summary>
/// A contract with one parameterless Notify method that returns nothing.
/// </summary>
internal interface INotifier
{
    void Notify();
}

/// <summary>
/// A contract whose single method, Create, returns an IDataSource.
/// </summary>
internal interface IFactorySource
{
    IDataSource Create();
}

/// <summary>
/// A contract with an enabled check, an untyped value getter and a reset.
/// </summary>
internal interface IDataSource
{
    bool IsEnabled();

    object GetValue();

    void Reset();
}

/// <summary>
/// Frees held resources; Resolve calls Release on its sequence.
/// </summary>
internal interface IReleasable
{
	void Release();
}

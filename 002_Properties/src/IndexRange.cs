/// <summary>
/// Two integer bounds, Start and End, with nothing checking them.
/// </summary>
internal struct IndexRange
{
	public int Start;

	public int End;
}

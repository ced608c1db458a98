/// <summary>
/// Untyped cursor that can advance, return the current item and restart.
/// </summary>
internal interface ISequenceCursor
{
	bool MoveNext();

	object GetCurrent();

	void Reset();
}

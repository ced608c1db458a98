/// <summary>
/// Produces a cursor for walking over a sequence of values.
/// </summary>
internal interface ISequenceSource
{
	ISequenceCursor GetCursor();
}

/// <summary>
/// A delegate type for methods that take three int arguments and return nothing.
/// </summary>
public delegate void TripleIntCallback(int p0, int p1, int p2);

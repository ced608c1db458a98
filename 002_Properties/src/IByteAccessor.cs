/*
 * Disposable accessor that reads and updates single bytes by index.
 */
using System;

internal interface IByteAccessor : IDisposable
{
	void TryReadByte(int index, out byte value);

	void UpdateByte(int index, ref byte value);
}

/*
 * A disposable contract in which TryRead hands back one byte for an int argument and Update takes
 * a byte by reference.
 */
using System;

internal interface IByteBuffer :IDisposable
{
    void TryRead(int p0, out byte p1);
    void Update(int p0, ref byte p1);
}

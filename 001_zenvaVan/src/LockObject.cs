/*
 * The lock object StreamDecoder shares between the streams it returns.
 */
internal sealed class LockObject
{
}

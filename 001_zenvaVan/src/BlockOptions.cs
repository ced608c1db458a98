/*
 * The options argument of PrefixedBlockCodec.ReadBlock; the codec reads nothing from it.
 */
internal sealed class BlockOptions
{
}

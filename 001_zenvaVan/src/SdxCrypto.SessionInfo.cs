/*
 * The type that SdxCrypto.GetInfo casts the dispatcher's result to. Its contents come only from the
 * hidden body behind GetInfo's key, so it declares nothing.
 */
internal sealed partial class SdxCrypto
{
	public sealed class SessionInfo
	{
	}
}

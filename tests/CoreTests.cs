using System;
using Xunit;

public class CoreTests
{
    // InvocationProxy's constructor runs Initialize, whose body is hidden behind a key that
    // RuntimeBridge hands to the dispatcher; the dispatcher runs no hidden body and names the key.
    [Fact]
    public void HiddenBodyCallThroughRuntimeBridgeThrowsNamingItsKey()
    {
        NotSupportedException ex = Assert.Throws<NotSupportedException>(() => new InvocationProxy());
        Assert.Contains("-=]S>9MJ8X", ex.Message);
    }
}

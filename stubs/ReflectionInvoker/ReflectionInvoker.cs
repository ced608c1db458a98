/*
 * Stand-in for the dispatcher that runs the program's hidden method bodies. About 300 members of the
 * program hand their arguments to it under a key instead of having a body; the bodies behind the keys
 * are not part of the source, so each call throws NotSupportedException naming its key. It interprets
 * nothing.
 */
using System;
using System.IO;

internal class ReflectionInvoker
{
    private readonly ItemRegistry registry;

    public ReflectionInvoker(ItemRegistry registry)
    {
        this.registry = registry;
    }

    public object vrc(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object blz(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object doz(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object yxl(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object Invoke(Stream resource, string key, object[] args) { throw Hidden(key); }

    public void InvokeVoid(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object rd(Stream resource, string key, object[] args) { throw Hidden(key); }

    public object Execute(Stream resource, string key, object[] args) { throw Hidden(key); }

    private static NotSupportedException Hidden(string key)
    {
        return new NotSupportedException("hidden method body: " + key);
    }
}

/// <summary>
/// The same dispatcher as DataStore reaches it through SharedResources.
/// </summary>
internal sealed class RemoteInvoker : ReflectionInvoker
{
    public RemoteInvoker(ItemRegistry registry) : base(registry)
    {
    }
}

/// <summary>
/// The same dispatcher as zenvaVan.cs and vx.cs reach it through ActionDispatcher.
/// </summary>
internal sealed class ScriptHost : ReflectionInvoker
{
    public ScriptHost(ItemRegistry registry) : base(registry)
    {
    }
}

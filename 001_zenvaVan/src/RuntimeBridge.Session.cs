/*
 * The other names under which the program's files reach RuntimeBridge's session and resource
 * stream: nyt() and GetRuntime() hand on to AcquireSession, nyu() and GetModule() to
 * GetResourceStream. ActionDispatcher (vx.cs, ConfirmDialog.cs, zenvaVan.cs) and SharedResources
 * (DataStore) reach the same registry and stream.
 */
using System.IO;

internal sealed partial class RuntimeBridge
{
    public static ReflectionInvoker nyt() { return AcquireSession(); }

    public static ReflectionInvoker GetRuntime() { return AcquireSession(); }

    public static Stream nyu() { return GetResourceStream(); }

    public static Stream GetModule() { return GetResourceStream(); }

    /// <summary>The registry of AcquireSession, which creates it on first use.</summary>
    public static ItemRegistry Registry
    {
        get
        {
            AcquireSession();
            return m_Registry;
        }
    }
}

internal static class ActionDispatcher
{
    public static ScriptHost lus() { return new ScriptHost(RuntimeBridge.Registry); }

    public static Stream luq() { return RuntimeBridge.GetResourceStream(); }
}

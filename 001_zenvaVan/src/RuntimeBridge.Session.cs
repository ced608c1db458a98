/*
 * The other names under which the program's files reach RuntimeBridge's session and resource
 * stream: nyt() and GetRuntime() hand on to AcquireSession, nyu() and GetModule() to
 * GetResourceStream. ActionDispatcher (vx.cs, ConfirmDialog.cs, zenvaVan.cs) reaches the same pair.
 */
using System.IO;
using System.Runtime.CompilerServices;

internal sealed partial class RuntimeBridge
{
    public static ReflectionInvoker nyt() { return AcquireSession(); }

    public static ReflectionInvoker GetRuntime() { return AcquireSession(); }

    public static Stream nyu() { return GetResourceStream(); }

    public static Stream GetModule() { return GetResourceStream(); }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public static ScriptHost AcquireHost()
    {
        if (m_Registry == null)
        {
            m_Registry = new ItemRegistry();
        }
        return new ScriptHost(m_Registry);
    }
}

internal static class ActionDispatcher
{
    public static ScriptHost lus() { return RuntimeBridge.AcquireHost(); }

    public static Stream luq() { return RuntimeBridge.GetResourceStream(); }
}

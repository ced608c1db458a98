/*
 * The other names under which the program's files reach RuntimeBridge's session and resource
 * stream: nyt() and GetRuntime() hand on to AcquireSession, nyu() and GetModule() to
 * GetResourceStream. ActionDispatcher (vx.cs, ConfirmDialog.cs, zenvaVan.cs) reaches the same pair.
 */
using System.IO;

internal sealed partial class RuntimeBridge
{
    public static ReflectionInvoker nyt() { return AcquireSession(); }

    public static ReflectionInvoker GetRuntime() { return AcquireSession(); }

    public static Stream nyu() { return GetResourceStream(); }

    public static Stream GetModule() { return GetResourceStream(); }
}

internal static class ActionDispatcher
{
    public static ReflectionInvoker lus() { return RuntimeBridge.AcquireSession(); }

    public static Stream luq() { return RuntimeBridge.GetResourceStream(); }
}

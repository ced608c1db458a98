/*
 * The names under which 002_Properties reaches what 001_zenvaVan already holds: DataStore's hidden
 * bodies go to the same dispatcher and resource stream as RuntimeBridge's, and SqliteSession's
 * message boxes carry the application's caption.
 */
using System.IO;

internal static class SharedResources
{
 public static RemoteInvoker GetShared() { return new RemoteInvoker(RuntimeBridge.Registry); }

 public static Stream GetResourceStream() { return RuntimeBridge.GetResourceStream(); }
}

internal static class Messages
{
 public static string Caption { get { return AppInfo.Caption; } }
}

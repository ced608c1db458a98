using System;

/// <summary>
/// Facts about the running process and system for the info dialog and for the database
/// connectors, which choose a 32- or 64-bit driver from lvf.
/// </summary>
internal static class RuntimeInfo
{
    /// <summary>Bitness of the running process: 32 or 64.</summary>
    public static int lvf() { return IntPtr.Size * 8; }
    public static int GetPlatformBits() { return lvf(); }
    public static int GetProcessorArchitecture() { return lvf(); }

    /// <summary>Operating system name and version.</summary>
    public static string lvg() { return Environment.OSVersion.VersionString; }

    /// <summary>Whether the operating system itself is 64-bit.</summary>
    public static string wds() { return Environment.Is64BitOperatingSystem ? "64" : "32"; }

    /// <summary>Version of the runtime the program runs on.</summary>
    public static string lvh() { return Environment.Version.ToString(); }
}

using Microsoft.Win32;

/// <summary>
/// One registry location for RegistryProfile: ejd with text sets the sub-key path and ejd with a
/// key sets the root it lies under.
/// </summary>
internal sealed class RegistryKeyList
{
    private string path = string.Empty;
    private RegistryKey root;

    public void ejd(string path) { this.path = path; }

    public void ejd(RegistryKey root) { this.root = root; }
}

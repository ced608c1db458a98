/// <summary>Another name of RuntimeInfo's process bitness.</summary>
internal static class PlatformInfo
{
    public static int apb() { return RuntimeInfo.lvf(); }
    public static int GetBitness() { return RuntimeInfo.lvf(); }
}

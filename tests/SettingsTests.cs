/*
 * Checks that PermissionChecker.jzt refuses a delete right that was never stored, and that a
 * LicenseChecker check drops a preset Basic level back to Trial.
 */
using Xunit;

public class SettingsTests
{
    [Fact]
    public void PermissionCheckRefusesWhenNoRightIsStored()
    {
        Assert.False(new PermissionChecker().jzt("INV", PermissionChecker.AccessLevel.Delete, false));
    }

    [Fact]
    public void LicenceCheckNeverLeavesAnUnlockedLevel()
    {
        ComponentInfo.CurrentLevel = ComponentInfo.LicenseLevel.Basic;
        new LicenseChecker(string.Empty).Check();
        Assert.Equal(ComponentInfo.LicenseLevel.Trial, ComponentInfo.CurrentLevel);
    }
}
